using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブグルーピング実行応答(6115)(Data部)</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgJobGroupingModel
    {
        /// <summary>一意ID</summary>
        public string UID { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
