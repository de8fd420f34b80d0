namespace cmnUiBases.MsgModel
{
    /// <summary>進捗情報取得応答の進捗タグ</summary>
    public class ReceiveMsgProgressProgressModel
    {
        /// <summary>ユニークジョブID</summary>
        public string JobId { get; set; }
    }
}
