using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>JDF情報削除要求(ジョブ)のパラメータ種別タグ</summary>
    public class SendMsgDeleteJobParameterTypeModel
    {
        /// <summary>パラメータ種別ID</summary>
        public string Value { get; set; }
    }
}
