namespace cmnUiBases.MsgModel
{
    /// <summary>帳票固定情報取得送信(Data部)</summary>
    public class SendMsgGetRemarksFixedInfoCnvModel
    {
        /// <summary>帳票固定情報タグ</summary>
        public SendMsgGetRemarksFixedInfoRemarksFixedInfoModel RemarksFixedInfo { get; set; } = new SendMsgGetRemarksFixedInfoRemarksFixedInfoModel();
    }
}
