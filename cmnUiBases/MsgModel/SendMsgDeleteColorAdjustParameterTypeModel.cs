using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>JDF情報削除要求(色調整)のパラメータ種別タグ</summary>
    public class SendMsgDeleteColorAdjustParameterTypeModel
    {
        /// <summary>パラメータ種別ID</summary>
        public string Value { get; set; }
    }
}
