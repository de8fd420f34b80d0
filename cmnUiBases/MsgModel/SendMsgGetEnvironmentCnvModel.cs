namespace cmnUiBases.MsgModel
{
    /// <summary>環境設定情報取得送信(Data部)</summary>
    public class SendMsgGetEnvironmentCnvModel
    {
        /// <summary>環境情報タグ</summary>
        public SendMsgGetEnvironmentEnvironmentModel Environment { get; set; } = new SendMsgGetEnvironmentEnvironmentModel();
    }
}
