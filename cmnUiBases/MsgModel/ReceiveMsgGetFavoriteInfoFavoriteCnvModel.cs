namespace cmnUiBases.MsgModel
{
    /// <summary>お気に入り情報取得応答のお気に入り</summary>
    public class ReceiveMsgGetFavoriteInfoFavoriteCnvModel
    {
        /// <summary>お気に入り名</summary>
        public string FavoriteName { get; set; }

        /// <summary>お気に入り設定タグ</summary>
        public ReceiveMsgGetFavoriteInfoFavoriteinfoModel Favoriteinfo { get; set; }

        /// <summary>ジョブタグ</summary>
        public MsgTagFavoriteInfoModel Job { get; set; }
    }
}
