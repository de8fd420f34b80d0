using System.Collections.Generic;
using cmnDataClassBases.Model;

namespace cmnUiBases.Model
{
    /// <summary>ジョブ作成(カットオリジン調整)引数</summary>
    public class MsgArgCreateJobCutOrgAdjust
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

        /// <summary>データファイルパス(印刷ジョブデータ)</summary>
        public string PrintPath { get; set; }

        /// <summary>データファイルパス(カットジョブデータ)</summary>
        public string CutPath { get; set; }
    }
}
