using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>通常終了受信変換モデル</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgTerminateCnvModel
    {
        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
