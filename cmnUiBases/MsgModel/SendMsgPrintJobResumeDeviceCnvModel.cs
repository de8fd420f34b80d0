namespace cmnUiBases.MsgModel
{
    /// <summary>印刷ジョブ再開通知のデバイス</summary>
    public class SendMsgPrintJobResumeDeviceCnvModel
    {
        /// <summary>デバイス名</summary>
        public string DeviceName { get; set; }

        /// <summary>確認ランプ表示位置</summary>
        public string reDispLampPosition { get; set; }
    }
}
