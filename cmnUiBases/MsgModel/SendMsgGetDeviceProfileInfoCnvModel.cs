namespace cmnUiBases.MsgModel
{
    /// <summary>デバイスプロファイル情報取得(送信データ)</summary>
    public class SendMsgGetDeviceProfileInfoCnvModel
    {
        /// <summary>デバイスプロファイル情報タグ</summary>
        public SendMsgGetDeviceProfileInfoDeviceProfileInfoModel DeviceProfileInfo { get; set; } = new SendMsgGetDeviceProfileInfoDeviceProfileInfoModel();
    }
}
