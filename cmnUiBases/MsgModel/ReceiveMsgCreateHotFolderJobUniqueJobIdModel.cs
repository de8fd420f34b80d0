namespace cmnUiBases.MsgModel
{
    /// <summary>ホットフォルダジョブ作成通知応答の一意ジョブIDタグ</summary>
    public class ReceiveMsgCreateHotFolderJobUniqueJobIdModel
    {
        /// <summary>一意ジョブID</summary>
        public string Key { get; set; }
    }
}
