namespace cmnUiBases.MsgModel
{
    /// <summary>装置登録情報保存送信変換モデル</summary>
    public class SendMsgSaveDeviceRegisterInfoCnvModel
    {
        /// <summary>装置登録情報</summary>
        public MsgTagSaveDeviceRegisterInfoModel DeviceRegisterInfo { get; set; }

        /// <summary>デバイス名</summary>
        public string DeviceName { get; set; }

        /// <summary>インターフェース</summary>
        public int Interface { get; set; }
    }
}
