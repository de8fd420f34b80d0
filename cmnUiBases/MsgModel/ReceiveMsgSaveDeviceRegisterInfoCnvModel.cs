using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>装置登録情報保存受信変換モデル</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgSaveDeviceRegisterInfoCnvModel
    {
        /// <summary>装置登録情報</summary>
        public ReceiveMsgSaveDeviceRegisterInfoDeviceRegisterInfoModel DeviceRegisterInfo { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
