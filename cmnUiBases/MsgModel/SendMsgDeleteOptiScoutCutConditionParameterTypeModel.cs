using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>JDF情報削除要求(解像度統一機能位置調整)のパラメータ種別タグ</summary>
    public class SendMsgDeleteOptiScoutCutConditionParameterTypeModel
    {
        /// <summary>パラメータ種別ID</summary>
        public string Value { get; set; }
    }
}
