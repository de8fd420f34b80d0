using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>JDF情報削除要求(印刷領域)のパラメータ種別タグ</summary>
    public class SendMsgDeletePrintAreaParameterTypeModel
    {
        /// <summary>パラメータ種別ID</summary>
        public string Value { get; set; }
    }
}
