namespace cmnDataClassBases.Model
{
    /// <summary>お気に入り情報</summary>
    public class FavoriteModel
    {
        /// <summary>お気に入り名</summary>
        public string FavoriteName { get; set; }

        /// <summary>お気に入りパラメータ</summary>
        public FavoriteParamModel favoriteParam { get; set; }

        /// <summary>装置名</summary>
        public string DeviceName { get; set; }

        /// <summary>ジョブパラメータ</summary>
        public JobParameterModel JobParam { get; set; }
    }
}
