namespace cmnUiBases.MsgModel
{
    /// <summary>環境情報設定通知送信(Data部)</summary>
    public class SendMsgSaveEnvironmentCnvModel
    {
        /// <summary>環境情報タグ</summary>
        public MsgTagEnvironmentModel Environment { get; set; }
    }
}
