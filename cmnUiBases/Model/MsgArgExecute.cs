using System.Collections.Generic;
using cmnUiBases.Const;

namespace cmnUiBases.Model
{
    /// <summary>実行の引数</summary>
    public class MsgArgExecute
    {
        /// <summary>親ジョブ一覧</summary>
        public List<ParentJobsModelModel> ParentJobs { get; set; }

        /// <summary>実行メッセージ種別</summary>
        public MessageConst.MessageKbn MsgKbn { get; set; }

        /// <summary>RIPモード</summary>
        public int RipMode { get; set; }

        /// <summary>RIP済みデータ削除</summary>
        public string DeleteRipped { get; set; }

        /// <summary>ジョブ削除</summary>
        public string DeleteJob { get; set; }

        /// <summary>XYカッターマーク印刷</summary>
        public string XyCutterMarkPrint { get; set; }

        /// <summary>回転</summary>
        public string Rotate { get; set; }
    }
}
