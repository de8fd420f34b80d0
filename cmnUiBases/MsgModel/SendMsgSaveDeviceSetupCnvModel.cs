namespace cmnUiBases.MsgModel
{
    /// <summary>装置セットアップ情報登録送信(Data部)</summary>
    public class SendMsgSaveDeviceSetupCnvModel
    {
        /// <summary>装置セットアップタグ</summary>
        public MsgTagDeviceSetupModel DeviceSetup { get; set; }
    }
}
