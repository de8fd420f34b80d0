namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ作成応答のユニークジョブIDタグ</summary>
    public class ReceiveMsgCreateJobUniqueJobIdModel
    {
        /// <summary>ユニークジョブID</summary>
        public string Key { get; set; }
    }
}
