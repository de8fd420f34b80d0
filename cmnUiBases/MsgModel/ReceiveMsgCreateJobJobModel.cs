namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ作成応答のジョブタグ</summary>
    public class ReceiveMsgCreateJobJobModel
    {
        /// <summary>ジョブID</summary>
        public string JobId { get; set; }
    }
}
