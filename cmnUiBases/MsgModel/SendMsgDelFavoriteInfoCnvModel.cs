namespace cmnUiBases.MsgModel
{
    /// <summary>お気に入り情報削除送信(Data部)</summary>
    public class SendMsgDelFavoriteInfoCnvModel
    {
        /// <summary>装置名</summary>
        public string DeviceName { get; set; }

        /// <summary>お気に入り名</summary>
        public string FavoriteName { get; set; }
    }
}
