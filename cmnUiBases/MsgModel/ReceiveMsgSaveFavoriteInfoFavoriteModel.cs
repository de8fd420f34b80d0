namespace cmnUiBases.MsgModel
{
    /// <summary>お気に入り情報登録応答のお気に入りタグ</summary>
    public class ReceiveMsgSaveFavoriteInfoFavoriteModel
    {
        /// <summary>お気に入り名</summary>
        public string FavoriteName { get; set; }
    }
}
