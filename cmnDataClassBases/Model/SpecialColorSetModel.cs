namespace cmnDataClassBases.Model
{
    /// <summary>特色セット</summary>
    public class SpecialColorSetModel
    {
        /// <summary>特色セットコード</summary>
        public int SetCode { get; set; }
    }
}
