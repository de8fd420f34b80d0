namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブキュー開始の対象デバイスタグ</summary>
    public class MsgTagStartJobQueueModel
    {
        /// <summary>デバイス名</summary>
        public string DeviceName { get; set; }
    }
}
