using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ実行可否判定通知応答の一意ジョブ</summary>
    public class ReceiveMsgCheckJobExecutionExecuteUniqueJobIDCnvModel
    {
        /// <summary>一意ジョブID</summary>
        public string Key { get; set; }

        /// <summary>実行フラグ(JobExecuteFlagKbnのメンバー名)</summary>
        public string JobExecuteFlag { get; set; }

        /// <summary>ジョブID一覧</summary>
        public List<ReceiveMsgCheckJobExecutionJobIdCnvModel> JobIds { get; set; }

        /// <summary>予測RIPの要否</summary>
        public bool IsPredictRip { get; set; }
    }
}
