namespace cmnUiBases.Model
{
    /// <summary>ジョブ属性変更引数のテクスチャメーカー設定</summary>
    public class MsgArgJobAttributeChangeTextureMakerModel
    {
        /// <summary>送り番号</summary>
        public string FeedNo { get; set; }

        /// <summary>テクスチャモード</summary>
        public string TextureMode { get; set; }

        /// <summary>UV立体回数</summary>
        public string UvDimansionTimes { get; set; }

        /// <summary>UV立体傾斜</summary>
        public string UvDimansionSlant { get; set; }

        /// <summary>UV立体出力順</summary>
        public string UvDimansionOutputOrder { get; set; }

        /// <summary>ヒストグラム平坦化</summary>
        public string HistogramEqualization { get; set; }

        /// <summary>UV立体点字</summary>
        public string UvDimensionBraille { get; set; }

        /// <summary>UV立体点字白出力</summary>
        public string UvDimensionBrailleOutputWhite { get; set; }
    }
}
