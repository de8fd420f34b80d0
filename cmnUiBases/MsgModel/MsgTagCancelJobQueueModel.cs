namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブキュー停止解除の対象デバイスタグ</summary>
    public class MsgTagCancelJobQueueModel
    {
        /// <summary>デバイス名</summary>
        public string DeviceName { get; set; }
    }
}
