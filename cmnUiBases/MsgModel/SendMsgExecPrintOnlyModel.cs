using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>実行(印刷のみ)送信モデル</summary>
    public class SendMsgExecPrintOnlyModel
    {
        /// <summary>ジョブ一覧</summary>
        public List<MsgTagExecFileOutputModel> Jobs { get; set; }

        /// <summary>RIP済みデータ削除</summary>
        public string DeleteRipped { get; set; }

        /// <summary>ジョブ削除</summary>
        public string DeleteJob { get; set; }

        /// <summary>XYカッターマーク印刷</summary>
        public string XyCutterMarkPrint { get; set; }
    }
}
