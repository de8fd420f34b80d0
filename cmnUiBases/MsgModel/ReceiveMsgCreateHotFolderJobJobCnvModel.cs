namespace cmnUiBases.MsgModel
{
    /// <summary>ホットフォルダジョブ作成通知応答のジョブ</summary>
    public class ReceiveMsgCreateHotFolderJobJobCnvModel
    {
        /// <summary>ジョブID</summary>
        public string Key { get; set; }

        /// <summary>ファイル名</summary>
        public string FileName { get; set; }
    }
}
