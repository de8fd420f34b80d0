using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>実行(RIP及び印刷)送信モデル</summary>
    public class SendMsgExecRipAndPrintModel
    {
        /// <summary>ジョブ一覧</summary>
        public List<MsgTagExecFileOutputModel> Jobs { get; set; }

        /// <summary>RIP済みデータ削除</summary>
        public string DeleteRipped { get; set; }

        /// <summary>ジョブ削除</summary>
        public string DeleteJob { get; set; }
    }
}
