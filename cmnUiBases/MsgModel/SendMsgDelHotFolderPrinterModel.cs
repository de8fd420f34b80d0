namespace cmnUiBases.MsgModel
{
    /// <summary>ホットフォルダ削除の要求</summary>
    public class SendMsgDelHotFolderPrinterModel
    {
        /// <summary>お気に入り名</summary>
        public string FavoriteName { get; set; }

        /// <summary>機器名</summary>
        public string DeviceName { get; set; }
    }
}
