using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>デバイス制御要求受信(7001)(Data部)</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgRequestDeviceControlCnvModel
    {
        /// <summary>デバイス名</summary>
        public string DeviceName { get; set; }

        /// <summary>ヒータ設定の結果ID</summary>
        public string HeaterSetting { get; set; }

        /// <summary>ピンチローラ圧力設定の結果ID</summary>
        public string PinchRollerSetting { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
