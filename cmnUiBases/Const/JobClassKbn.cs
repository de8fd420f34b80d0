namespace cmnUiBases.Const
{
    /// <summary>ジョブ種類区分(応答)。値はJobClassConst.JobClassと同じ。</summary>
    public enum JobClassKbn
    {
        /// <summary>フルカラー</summary>
        FULL_COLOR,
        /// <summary>モノカラー(単色)</summary>
        MONOCOLOR,
        /// <summary>特色</summary>
        SPECIAL,
        /// <summary>シェードプレート</summary>
        SHADE_PLATE,
        /// <summary>テクスチャメーカー</summary>
        TEXTURE_MAKER,
        /// <summary>モノカラー(別名、要求側JobClassConst.JobClassの名前)</summary>
        SINGLE_COLOR = MONOCOLOR,
    }
}
