namespace cmnUiBases.MsgModel
{
    /// <summary>ホットフォルダープリンター登録情報</summary>
    public class SendMsgCreateHotFolderPrinterModel
    {
        /// <summary>デバイス名</summary>
        public string DeviceName { get; set; }

        /// <summary>お気に入り名</summary>
        public string FavoriteName { get; set; }
    }
}
