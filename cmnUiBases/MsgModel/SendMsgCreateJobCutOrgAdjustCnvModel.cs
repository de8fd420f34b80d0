using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ作成送信データのカット原点調整タグ</summary>
    public class SendMsgCreateJobCutOrgAdjustCnvModel
    {
        /// <summary>レジストレーションマーク</summary>
        public string RegistrerMark { get; set; }

        /// <summary>ラベル印刷</summary>
        public string LabelPrint { get; set; }

        /// <summary>対象ジョブID</summary>
        public string TargetJobId { get; set; }

        /// <summary>ジョブリスト</summary>
        public List<MsgTagJobModel> Jobs { get; set; }

        /// <summary>特色名</summary>
        public string SpotColorName { get; set; }
    }
}
