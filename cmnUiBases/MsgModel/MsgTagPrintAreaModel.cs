using System.Xml.Serialization;
using cmnUiBases.Const;

namespace cmnUiBases.MsgModel
{
    /// <summary>印刷エリアタグ</summary>
    public class MsgTagPrintAreaModel
    {
        /// <summary>ファイル名</summary>
        public string FileName { get; set; }

        /// <summary>値(インラインデータまたはファイルパス)</summary>
        public string Value { get; set; }

        /// <summary>データ形式ID</summary>
        public string DataFormat { get; set; }

        /// <summary>データ形式区分(DataFormatを読み書き)</summary>
        [XmlIgnore]
        public MessageConst.MessageDataFormatKbn DataFormatKbn { get => MessageConst.GetMsgDataFormatKbn(DataFormat); set => DataFormat = MessageConst.Id(value); }
    }
}
