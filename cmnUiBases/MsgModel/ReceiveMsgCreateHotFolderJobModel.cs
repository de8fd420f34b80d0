namespace cmnUiBases.MsgModel
{
    /// <summary>ホットフォルダジョブ作成結果のジョブ</summary>
    public class ReceiveMsgCreateHotFolderJobModel
    {
        /// <summary>ジョブID</summary>
        public string JobId { get; set; }

        /// <summary>ファイル名</summary>
        public string FileName { get; set; }
    }
}
