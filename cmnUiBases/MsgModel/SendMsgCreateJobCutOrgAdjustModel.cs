using System.Collections.Generic;
using cmnDataClassBases.Model;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ作成のカットオリジン調整情報</summary>
    public class SendMsgCreateJobCutOrgAdjustModel
    {
        /// <summary>レジストマーク</summary>
        public string RegistrerMark { get; set; }

        /// <summary>ラベル印刷</summary>
        public string LabelPrint { get; set; }

        /// <summary>対象ジョブID</summary>
        public string TargetJobId { get; set; }

        /// <summary>特色名</summary>
        public string SpotColorName { get; set; }

        /// <summary>ジョブリスト</summary>
        public List<JobParameterModel> Jobs { get; set; }
    }
}
