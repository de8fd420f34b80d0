namespace cmnDataClassBases.Const
{
    /// <summary>ジョブグルーピング定数</summary>
    public static class JobGroupingConst
    {
        /// <summary>グルーピング結果区分</summary>
        public enum GroupingResultKbn
        {
            /// <summary>なし</summary>
            None = 0,
        }
    }
}
