namespace cmnUiBases.MsgModel
{
    /// <summary>モデル情報取得応答のモデル情報バージョン</summary>
    public class ReceiveMsgGetModelInfoModelInfoVersionModel
    {
        /// <summary>UV照射</summary>
        public MsgTagCdataBase UvIrradiation { get; set; }

        /// <summary>特殊印刷</summary>
        public MsgTagCdataBase SpecialPrint { get; set; }

        /// <summary>エッジオプティマイザ既定値</summary>
        public MsgTagCdataBase EdgeOptimizerDefault { get; set; }

        /// <summary>特色ステージングヘッド使用</summary>
        public MsgTagCdataBase UseSpecialColorStagaHead { get; set; }

        /// <summary>内部テーブル情報</summary>
        public ReceiveMsgGetModelInfoInternalModel Internal { get; set; }
    }
}
