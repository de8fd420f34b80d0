using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ配置解除(応答)</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgReleaseJobArrangeModel
    {
        /// <summary>処理ID</summary>
        public string UID { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
