using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>装置調整タグ</summary>
    public class SendMsgDeleteDeviceAdjustDeviceAdjustModel
    {
        /// <summary>ファイル名</summary>
        public string FileName { get; set; }
    }
}
