namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブキュー停止の対象デバイスタグ</summary>
    public class MsgTagStopJobQueueModel
    {
        /// <summary>デバイス名</summary>
        public string DeviceName { get; set; }
    }
}
