using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>メディア名取得応答(Data部)</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgGetMediaNameCnvModel
    {
        /// <summary>メディア名タグ</summary>
        public ReceiveMsgGetMediaNameMediaNameModel MediaName { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
