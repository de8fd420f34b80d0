using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>環境情報取得応答(Data部)</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgGetEnvironmentCnvModel
    {
        /// <summary>環境情報タグ</summary>
        public ReceiveMsgGetEnvironmentEnvironmentModel Environment { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
