namespace cmnUiBases.MsgModel
{
    /// <summary>ホットフォルダープリンター登録送信変換モデル</summary>
    public class SendMsgCreateHotFolderPrinterCnvModel
    {
        /// <summary>お気に入り名</summary>
        public string FavoriteName { get; set; }

        /// <summary>デバイス名</summary>
        public string DeviceName { get; set; }
    }
}
