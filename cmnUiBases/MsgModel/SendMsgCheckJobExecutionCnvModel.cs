namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ実行可否判定通知送信(Data部)</summary>
    public class SendMsgCheckJobExecutionCnvModel
    {
        /// <summary>一意ジョブID</summary>
        public string UniqueJobID { get; set; }
    }
}
