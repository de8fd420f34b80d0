namespace cmnDataClassBases.Const
{
    /// <summary>既定プロパティ定数</summary>
    public static class DefaultPropConst
    {
        /// <summary>RIPのみ実行のRIPモード</summary>
        public enum RipOnlyRipModeKnd
        {
            /// <summary>予測RIP</summary>
            ModePredictRip = 1,
        }
    }
}
