using System.Xml.Serialization;
using cmnUiBases.Const;

namespace cmnUiBases.MsgModel
{
    /// <summary>固定情報取得(応答)の各固定情報タグ</summary>
    public class ReceiveMsgGetFixedInfoItemModel
    {
        /// <summary>データ形式ID</summary>
        public string DataFormat { get; set; }

        /// <summary>データ形式区分(DataFormatを読み書き)</summary>
        [XmlIgnore]
        public MessageConst.MessageDataFormatKbn DataFormatKbn { get => MessageConst.GetMsgDataFormatKbn(DataFormat); set => DataFormat = MessageConst.Id(value); }

        /// <summary>値(XML文字列またはファイルパス)</summary>
        public string Value { get; set; }
    }
}
