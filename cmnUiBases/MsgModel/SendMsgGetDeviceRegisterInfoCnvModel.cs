namespace cmnUiBases.MsgModel
{
    /// <summary>デバイス登録情報取得(送信データ)</summary>
    public class SendMsgGetDeviceRegisterInfoCnvModel
    {
        /// <summary>デバイス登録情報タグ</summary>
        public SendMsgGetDeviceRegisterInfoDeviceRegisterInfoModel DeviceRegisterInfo { get; set; } = new SendMsgGetDeviceRegisterInfoDeviceRegisterInfoModel();
    }
}
