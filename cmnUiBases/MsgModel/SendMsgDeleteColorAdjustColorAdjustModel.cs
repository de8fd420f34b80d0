using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>色調整タグ</summary>
    public class SendMsgDeleteColorAdjustColorAdjustModel
    {
        /// <summary>ファイル名</summary>
        public string FileName { get; set; }
    }
}
