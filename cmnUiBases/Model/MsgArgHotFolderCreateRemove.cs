namespace cmnUiBases.Model
{
    /// <summary>ホットフォルダー作成・削除の引数</summary>
    public class MsgArgHotFolderCreateRemove
    {
        /// <summary>お気に入り名</summary>
        public string FavoriteName { get; set; }

        /// <summary>デバイス名</summary>
        public string DeviceName { get; set; }
    }
}
