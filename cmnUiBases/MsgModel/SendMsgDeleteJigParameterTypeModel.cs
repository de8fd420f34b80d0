using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>JDF情報削除要求(治具)のパラメータ種別タグ</summary>
    public class SendMsgDeleteJigParameterTypeModel
    {
        /// <summary>パラメータ種別ID</summary>
        public string Value { get; set; }
    }
}
