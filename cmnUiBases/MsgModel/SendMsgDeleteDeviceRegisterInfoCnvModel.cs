namespace cmnUiBases.MsgModel
{
    /// <summary>装置登録情報削除送信変換モデル</summary>
    public class SendMsgDeleteDeviceRegisterInfoCnvModel
    {
        /// <summary>デバイス名</summary>
        public string DeviceName { get; set; }
    }
}
