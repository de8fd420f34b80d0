namespace cmnUiBases.MsgModel
{
    /// <summary>作業フォルダ設定通知送信(Data部)</summary>
    public class SendingMsgSaveWorkFolderCnvModel
    {
        /// <summary>作業フォルダパス</summary>
        public string WorkFolderPath { get; set; }
    }
}
