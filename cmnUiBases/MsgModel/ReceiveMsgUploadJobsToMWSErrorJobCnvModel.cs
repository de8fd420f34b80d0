namespace cmnUiBases.MsgModel
{
    /// <summary>MWS登録情報出力応答のエラージョブ</summary>
    public class ReceiveMsgUploadJobsToMWSErrorJobCnvModel
    {
        /// <summary>ジョブID</summary>
        public string JobId { get; set; }
    }
}
