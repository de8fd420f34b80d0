namespace cmnUiBases.MsgModel
{
    /// <summary>メディア名取得送信(Data部)</summary>
    public class SendMsgGetMediaNameCnvModel
    {
        /// <summary>メディア名タグ</summary>
        public SendMsgGetMediaNameMediaNameModel MediaName { get; set; } = new SendMsgGetMediaNameMediaNameModel();
    }
}
