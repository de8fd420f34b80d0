namespace cmnDataClassBases.Const
{
    /// <summary>ジョブ配置定数</summary>
    public static class ArrangementConst
    {
        /// <summary>配置結果区分</summary>
        public enum ArrangementResultKbn
        {
            /// <summary>なし</summary>
            None = 0,
        }
    }
}
