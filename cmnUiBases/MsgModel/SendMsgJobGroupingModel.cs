namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブグルーピング情報</summary>
    public class SendMsgJobGroupingModel
    {
        /// <summary>強制グルーピングチェック</summary>
        public string IsForceGroupingCheck { get; set; }

        /// <summary>主走査方向の整列値</summary>
        public string ScanAlignValue { get; set; }

        /// <summary>副走査方向の整列値</summary>
        public string FeedAlignValue { get; set; }

        /// <summary>倍率の整列値</summary>
        public string ScaleRateAlignValue { get; set; }
    }
}
