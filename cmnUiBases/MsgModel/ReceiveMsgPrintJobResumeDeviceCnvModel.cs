namespace cmnUiBases.MsgModel
{
    /// <summary>印刷ジョブ再開通知(7031)のデバイス</summary>
    public class ReceiveMsgPrintJobResumeDeviceCnvModel
    {
        /// <summary>デバイス名</summary>
        public string DeviceName { get; set; }
    }
}
