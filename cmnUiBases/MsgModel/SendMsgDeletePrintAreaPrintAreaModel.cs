using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>印刷領域タグ</summary>
    public class SendMsgDeletePrintAreaPrintAreaModel
    {
        /// <summary>ファイル名</summary>
        public string FileName { get; set; }
    }
}
