namespace cmnUiBases.MsgModel
{
    /// <summary>ホットフォルダ削除(送信データ)</summary>
    public class SendMsgDelHotFolderPrinterCnvModel
    {
        /// <summary>お気に入り名</summary>
        public string FavoriteName { get; set; }

        /// <summary>機器名</summary>
        public string DeviceName { get; set; }
    }
}
