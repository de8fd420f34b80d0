namespace cmnUiBases.MsgModel
{
    /// <summary>お気に入り情報削除応答のお気に入り名タグ</summary>
    public class ReceiveMsgDelFavoriteInfoFavoriteNameModel
    {
        /// <summary>お気に入り名</summary>
        public string Value { get; set; }
    }
}
