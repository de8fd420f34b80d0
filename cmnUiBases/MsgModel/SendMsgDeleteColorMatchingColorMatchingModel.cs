using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>デバイス色合わせタグ</summary>
    public class SendMsgDeleteColorMatchingColorMatchingModel
    {
        /// <summary>ファイル名</summary>
        public string FileName { get; set; }
    }
}
