namespace cmnDataClassBases.Model
{
    /// <summary>ジョブ合成パラメータ</summary>
    public class JobCompositeParamModel
    {
        /// <summary>インクセットコード</summary>
        public string InkSetCode { get; set; }

        /// <summary>特色セットコード</summary>
        public string SpecialSetCode { get; set; }
    }
}
