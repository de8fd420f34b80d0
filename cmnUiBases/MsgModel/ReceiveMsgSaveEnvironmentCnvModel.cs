using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>環境情報設定通知応答(Data部)</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgSaveEnvironmentCnvModel
    {
        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
