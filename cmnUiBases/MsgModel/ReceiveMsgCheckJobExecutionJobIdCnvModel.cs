namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ実行可否判定通知応答のジョブID</summary>
    public class ReceiveMsgCheckJobExecutionJobIdCnvModel
    {
        /// <summary>ジョブID</summary>
        public string Key { get; set; }
    }
}
