namespace cmnUiBases.MsgModel
{
    /// <summary>装置状態取得送信変換モデル</summary>
    public class SendMsgGetDeviceStatusCnvModel
    {
        /// <summary>装置状態取得条件</summary>
        public SendMsgGetDeviceStatusStatusModel Status { get; set; } = new SendMsgGetDeviceStatusStatusModel();
    }
}
