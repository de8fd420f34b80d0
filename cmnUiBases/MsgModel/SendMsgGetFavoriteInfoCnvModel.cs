namespace cmnUiBases.MsgModel
{
    /// <summary>お気に入り情報取得送信(Data部)</summary>
    public class SendMsgGetFavoriteInfoCnvModel
    {
        /// <summary>お気に入り名指定の要求</summary>
        public SendMsgGetFavoriteInfoForFavoriteNameCnvModel Favorite { get; set; }

        /// <summary>装置名指定の要求</summary>
        public SendMsgGetFavoriteInfoForDeviceNameCnvModel DeviceName { get; set; }
    }
}
