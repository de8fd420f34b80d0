using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>印刷ジョブ再開通知(7031)(Data部)</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgPrintJobResumeCnvModel
    {
        /// <summary>デバイス一覧</summary>
        public List<ReceiveMsgPrintJobResumeDeviceCnvModel> Devices { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
