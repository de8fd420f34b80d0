namespace cmnUiBases.MsgModel
{
    /// <summary>処理状態取得通知送信(Data部)</summary>
    public class SendMsgGetProcessingStateCnvModel
    {
        /// <summary>一意ID</summary>
        public string UID { get; set; }
    }
}
