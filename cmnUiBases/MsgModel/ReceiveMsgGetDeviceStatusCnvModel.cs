using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>装置状態取得受信変換モデル</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgGetDeviceStatusCnvModel
    {
        /// <summary>装置状態</summary>
        public ReceiveMsgGetDeviceStatusStatusModel Status { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
