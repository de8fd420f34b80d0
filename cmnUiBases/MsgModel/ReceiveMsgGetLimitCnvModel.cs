using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>制限値取得応答(Data部)</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgGetLimitCnvModel
    {
        /// <summary>制限値情報タグ</summary>
        public ReceiveMsgGetLimitLimitModel Limit { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
