using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブグルーピング実行指示(6105)送信(Data部)</summary>
    public class SendMsgJobGroupingCnvModel
    {
        /// <summary>強制グルーピングチェック</summary>
        public string IsForceGroupingCheck { get; set; }

        /// <summary>主走査方向の整列値</summary>
        public string ScanAlignValue { get; set; }

        /// <summary>副走査方向の整列値</summary>
        public string FeedAlignValue { get; set; }

        /// <summary>倍率の整列値</summary>
        public string ScaleRateAlignValue { get; set; }

        /// <summary>ジョブ一覧</summary>
        public List<MsgTagJobModel> Jobs { get; set; } = new List<MsgTagJobModel>();
    }
}
