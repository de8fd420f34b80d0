using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>実行(RIP後印刷)送信モデル</summary>
    public class SendMsgExecPrintAfterRipModel
    {
        /// <summary>ジョブ一覧</summary>
        public List<MsgTagExecFileOutputModel> Jobs { get; set; }

        /// <summary>RIP済みデータ削除</summary>
        public string DeleteRipped { get; set; }

        /// <summary>ジョブ削除</summary>
        public string DeleteJob { get; set; }
    }
}
