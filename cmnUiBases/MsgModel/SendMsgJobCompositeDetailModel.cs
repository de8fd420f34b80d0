namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ合成(送信データ)の合成ジョブ</summary>
    public class SendMsgJobCompositeDetailModel
    {
        /// <summary>ジョブID</summary>
        public string JobId { get; set; }

        /// <summary>ミラー</summary>
        public string Mirror { get; set; }

        /// <summary>引き戻し</summary>
        public string PullBack { get; set; }
    }
}
