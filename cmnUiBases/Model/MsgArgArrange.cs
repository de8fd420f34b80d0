namespace cmnUiBases.Model
{
    /// <summary>ジョブ配置(解除)の引数</summary>
    public class MsgArgArrange
    {
        /// <summary>配置ポリシー</summary>
        public string ArrangementPolicy { get; set; }

        /// <summary>スキャン方向の間隔</summary>
        public string ArrangementSpaceScan { get; set; }

        /// <summary>フィード方向の間隔</summary>
        public string ArrangementSpaceFeed { get; set; }

        /// <summary>センタリング</summary>
        public string ArrangementCentering { get; set; }

        /// <summary>配置チェック</summary>
        public string ArrangementCheck { get; set; }
    }
}
