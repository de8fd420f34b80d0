namespace cmnUiBases.MsgModel
{
    /// <summary>入力プロファイル情報取得(送信データ)</summary>
    public class SendMsgGetInputProfileCnvModel
    {
        /// <summary>入力プロファイルタグ</summary>
        public SendMsgGetInputProfileInputProfileModel InputProfile { get; set; } = new SendMsgGetInputProfileInputProfileModel();

        /// <summary>再作成</summary>
        public bool Refresh { get; set; }
    }
}
