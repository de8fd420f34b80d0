using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ配置解除(送信データ)</summary>
    public class SendMsgReleaseJobArrangeCnvModel
    {
        /// <summary>配置ポリシー</summary>
        public string ArrangementPolicy { get; set; }

        /// <summary>スキャン方向の間隔</summary>
        public string ArrangementSpaceScan { get; set; }

        /// <summary>フィード方向の間隔</summary>
        public string ArrangementSpaceFeed { get; set; }

        /// <summary>センタリング</summary>
        public string ArrangementCentering { get; set; }

        /// <summary>ジョブ一覧</summary>
        public List<MsgTagJobModel> Jobs { get; set; } = new List<MsgTagJobModel>();
    }
}
