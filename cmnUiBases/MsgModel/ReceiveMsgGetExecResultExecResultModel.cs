using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>実行結果取得(応答)の実行結果</summary>
    public class ReceiveMsgGetExecResultExecResultModel
    {
        /// <summary>ジョブ削除フラグ</summary>
        public bool DelJob { get; set; }

        /// <summary>一意ジョブID</summary>
        public MsgTagJobModel UniqueJobId { get; set; }

        /// <summary>ジョブ一覧</summary>
        public List<MsgTagJobModel> Jobs { get; set; }

        /// <summary>状態(4はエラー)</summary>
        public int Status { get; set; }

        /// <summary>自動実行</summary>
        public string AutoExeCute { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
