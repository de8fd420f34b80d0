namespace cmnUiBases.Model
{
    /// <summary>ジョブ属性変更引数のUV情報</summary>
    public class MsgArgJobAttributeChangeUvInfoModel
    {
        /// <summary>送り番号</summary>
        public string FeedNo { get; set; }

        /// <summary>UV照射</summary>
        public string UvIrradiation { get; set; }

        /// <summary>UV照射詳細</summary>
        public string UvIrradiationDetail { get; set; }

        /// <summary>UV光沢</summary>
        public string UvGloss { get; set; }

        /// <summary>下地クリア印刷</summary>
        public string BottomClearPrinting { get; set; }

        /// <summary>UV印刷回数</summary>
        public string UvPrintTimes { get; set; }

        /// <summary>UV照射回数</summary>
        public string UvIrradiationTimes { get; set; }

        /// <summary>UV照度</summary>
        public string UvIlluminations { get; set; }
    }
}
