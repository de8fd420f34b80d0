using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>グルーピング解除指示応答(6117)(Data部)</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgReleaseJobGroupingModel
    {
        /// <summary>一意ID</summary>
        public string UID { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
