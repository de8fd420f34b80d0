using System.Xml.Serialization;
using cmnUiBases.Const;

namespace cmnUiBases.MsgModel
{
    /// <summary>変動データ印刷テンプレートタグ</summary>
    public class MsgTagVariableTemplateModel
    {
        /// <summary>テンプレート名</summary>
        public string TemplateName { get; set; }

        /// <summary>データ形式ID</summary>
        public string DataFormat { get; set; }

        /// <summary>データ形式区分(DataFormatを読み書き)</summary>
        [XmlIgnore]
        public MessageConst.MessageDataFormatKbn DataFormatKbn { get => MessageConst.GetMsgDataFormatKbn(DataFormat); set => DataFormat = MessageConst.Id(value); }

        /// <summary>値(インラインXMLまたはファイルパス)</summary>
        public string Value { get; set; }
    }
}
