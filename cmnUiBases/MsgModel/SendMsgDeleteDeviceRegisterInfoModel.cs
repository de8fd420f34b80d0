namespace cmnUiBases.MsgModel
{
    /// <summary>装置登録情報削除情報</summary>
    public class SendMsgDeleteDeviceRegisterInfoModel
    {
        /// <summary>デバイス名</summary>
        public string DeviceName { get; set; }
    }
}
