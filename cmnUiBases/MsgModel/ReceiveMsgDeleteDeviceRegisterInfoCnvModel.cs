using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>装置登録情報削除受信変換モデル</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgDeleteDeviceRegisterInfoCnvModel
    {
        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }

        /// <summary>削除したデバイス名</summary>
        public string DeviceName { get; set; }
    }
}
