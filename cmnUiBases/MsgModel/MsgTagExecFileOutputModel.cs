namespace cmnUiBases.MsgModel
{
    /// <summary>実行ジョブタグ(出力先付き)</summary>
    public class MsgTagExecFileOutputModel
    {
        /// <summary>ジョブID</summary>
        public string JobId { get; set; }

        /// <summary>印刷実行ファイルの出力先</summary>
        public string PrintExecFileOutput { get; set; }

        /// <summary>カット実行ファイルの出力先</summary>
        public string CutExecFileOutput { get; set; }
    }
}
