namespace cmnDataClassBases.Const
{
    /// <summary>ジョブ種類定数</summary>
    public static class JobClassConst
    {
        /// <summary>ジョブ種類</summary>
        public enum JobClass
        {
            /// <summary>フルカラー</summary>
            FULL_COLOR,
            /// <summary>単色(モノカラー)</summary>
            SINGLE_COLOR,
            /// <summary>特色</summary>
            SPECIAL,
            /// <summary>シェードプレート</summary>
            SHADE_PLATE,
            /// <summary>テクスチャメーカー</summary>
            TEXTURE_MAKER,
        }
    }
}
