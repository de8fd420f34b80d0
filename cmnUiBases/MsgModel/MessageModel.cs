using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>メッセージ全体(ヘッダ、データ部、エラー)</summary>
    [XmlRoot("Message")]
    public class MessageModel
    {
        /// <summary>ヘッダ</summary>
        public MsgHeaderModel Header { get; set; }

        /// <summary>データ部(受信時は&lt;Data&gt;…&lt;/Data&gt;のまま)</summary>
        public string Data { get; set; }

        /// <summary>エラー</summary>
        public MsgErrorModel Error { get; set; }
    }
}
