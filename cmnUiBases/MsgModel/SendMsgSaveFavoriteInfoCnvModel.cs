namespace cmnUiBases.MsgModel
{
    /// <summary>お気に入り情報登録送信(Data部)</summary>
    public class SendMsgSaveFavoriteInfoCnvModel
    {
        /// <summary>装置名</summary>
        public string DeviceName { get; set; }

        /// <summary>お気に入り設定タグ</summary>
        public MsgTagFavoriteInfoModel Favorite { get; set; }

        /// <summary>ジョブタグ</summary>
        public MsgTagFavoriteInfoModel Job { get; set; }
    }
}
