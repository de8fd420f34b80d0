namespace cmnDataClassBases.Const
{
    /// <summary>共通定数</summary>
    public static class CmnConst
    {
        /// <summary>ジョブ実行フラグ区分。応答のフラグ文字列はメンバー名。</summary>
        public enum JobExecuteFlagKbn
        {
            /// <summary>実行</summary>
            Exec,
            /// <summary>実行(別名)</summary>
            Execute = Exec,
            /// <summary>順次実行</summary>
            ExecSequential,
        }
    }
}
