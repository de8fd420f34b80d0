namespace cmnUiBases.MsgModel
{
    /// <summary>固定情報取得(送信データ)</summary>
    public class SendMsgGetFixedInfoCnvModel
    {
        /// <summary>固定情報タグ</summary>
        public SendMsgGetFixedInfoFixedInfoModel FixedInfo { get; set; } = new SendMsgGetFixedInfoFixedInfoModel();
    }
}
