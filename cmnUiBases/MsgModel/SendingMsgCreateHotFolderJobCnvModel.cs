namespace cmnUiBases.MsgModel
{
    /// <summary>ホットフォルダジョブ作成通知送信(Data部)</summary>
    public class SendingMsgCreateHotFolderJobCnvModel
    {
        /// <summary>ジョブ文字列(CDATA出力用)</summary>
        public string CDataString { get; set; }
    }
}
