namespace cmnDataClassBases.Model
{
    /// <summary>色置換動作</summary>
    public class ColorReplaceActionModel
    {
        /// <summary>インクセットコード</summary>
        public string InkSetCode { get; set; }

        /// <summary>特色セットコード</summary>
        public string SpecialSetCode { get; set; }
    }
}
