using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>実行(カットのみ)送信モデル</summary>
    public class SendMsgExecCutOnlyModel
    {
        /// <summary>ジョブ一覧</summary>
        public List<MsgTagExecFileOutputModel> Jobs { get; set; }

        /// <summary>RIP済みデータ削除</summary>
        public string DeleteRipped { get; set; }

        /// <summary>ジョブ削除</summary>
        public string DeleteJob { get; set; }

        /// <summary>回転</summary>
        public string Rotate { get; set; }
    }
}
