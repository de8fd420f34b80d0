using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>接続機器情報取得受信変換モデル</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgGetConnectionDeviceInfoCnvModel
    {
        /// <summary>接続機器情報</summary>
        public ReceiveMsgGetConnectionDeviceInfoConnectionDeviceInfoModel ConnectionDeviceInfo { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
