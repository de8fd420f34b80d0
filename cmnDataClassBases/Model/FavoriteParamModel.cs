namespace cmnDataClassBases.Model
{
    /// <summary>お気に入りパラメータ</summary>
    public class FavoriteParamModel
    {
        /// <summary>既定のお気に入り</summary>
        public bool IsDefault { get; set; }
    }
}
