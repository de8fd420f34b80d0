using System.Xml.Serialization;
using cmnUiBases.Const;

namespace cmnUiBases.MsgModel
{
    /// <summary>複数サイズメディアタグ</summary>
    public class MsgTagMultipleMediaSizeParamModel
    {
        /// <summary>ジョブID</summary>
        public string JobId { get; set; }

        /// <summary>データ形式ID</summary>
        public string DataFormat { get; set; }

        /// <summary>データ形式区分(DataFormatを読み書き)</summary>
        [XmlIgnore]
        public MessageConst.MessageDataFormatKbn DataFormatKbn { get => MessageConst.GetMsgDataFormatKbn(DataFormat); set => DataFormat = MessageConst.Id(value); }

        /// <summary>値(インラインXMLまたはファイルパス)</summary>
        public string Value { get; set; }
    }
}
