using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>印刷ジョブ再開通知(7131)送信(Data部)</summary>
    public class SendMsgPrintJobResumeCnvModel
    {
        /// <summary>デバイス一覧</summary>
        public List<SendMsgPrintJobResumeDeviceCnvModel> Devices { get; set; }
    }
}
