using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ属性変更のUVモード</summary>
    public class UvModeModel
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
        public string BottomClearPrintingValue { get; set; }

        /// <summary>UV印刷回数</summary>
        public string UvPrintTimesValue { get; set; }

        /// <summary>UV照射回数</summary>
        public string UvIrradiationTimesValue { get; set; }

        /// <summary>UV照度</summary>
        public string UvIlluminations { get; set; }
    }
}
