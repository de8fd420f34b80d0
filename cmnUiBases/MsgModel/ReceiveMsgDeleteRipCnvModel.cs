using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>出力模様の削除(応答)</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgDeleteRipCnvModel
    {
        /// <summary>処理ID</summary>
        public string UID { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
