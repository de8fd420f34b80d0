namespace cmnUiBases.MsgModel
{
    /// <summary>入力プロファイル情報取得の引数(メモリ上のモデル)</summary>
    public class SendMsgGetInputProfileModel
    {
        /// <summary>再作成</summary>
        public bool Refresh { get; set; }
    }
}
