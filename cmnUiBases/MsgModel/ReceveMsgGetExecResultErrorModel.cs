using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>実行結果取得のエラー結果情報(メモリ上のモデル)</summary>
    public class ReceveMsgGetExecResultErrorModel
    {
        /// <summary>自動実行</summary>
        public string AutoExeCute { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }

        /// <summary>ジョブID一覧</summary>
        public List<string> Jobs { get; set; } = new List<string>();
    }
}
