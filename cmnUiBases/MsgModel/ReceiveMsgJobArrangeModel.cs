using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ配置(応答)</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgJobArrangeModel
    {
        /// <summary>処理ID</summary>
        public string UID { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
