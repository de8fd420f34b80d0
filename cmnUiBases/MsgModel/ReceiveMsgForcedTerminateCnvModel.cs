using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>強制終了受信変換モデル</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgForcedTerminateCnvModel
    {
        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
