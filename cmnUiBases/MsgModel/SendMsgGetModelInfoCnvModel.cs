namespace cmnUiBases.MsgModel
{
    /// <summary>モデル情報取得送信データ</summary>
    public class SendMsgGetModelInfoCnvModel
    {
        /// <summary>モデル情報タグ</summary>
        public SendMsgTagModelInfoModel ModelInfo { get; set; }
    }
}
