using System.Xml.Serialization;
using cmnUiBases.Const;

namespace cmnUiBases.MsgModel
{
    /// <summary>CDATA値タグ</summary>
    public class MsgTagCdataBase
    {
        /// <summary>応答データ形式ID</summary>
        public string ResFormat { get; set; }

        /// <summary>応答データ形式区分(ResFormatを読み書き)</summary>
        [XmlIgnore]
        public MessageConst.MessageDataFormatKbn ResFormatKbn { get => MessageConst.GetMsgDataFormatKbn(ResFormat); set => ResFormat = MessageConst.Id(value); }

        /// <summary>値(CDATAの内容またはファイルパス)</summary>
        public string Value { get; set; }
    }
}
