using System.Xml.Serialization;
using cmnUiBases.Const;

namespace cmnUiBases.MsgModel
{
    /// <summary>装置セットアップタグ</summary>
    public class MsgTagDeviceSetupModel
    {
        /// <summary>装置名</summary>
        public string DeviceName { get; set; }

        /// <summary>データ形式ID</summary>
        public string DataFormat { get; set; }

        /// <summary>データ形式区分(DataFormatを読み書き)</summary>
        [XmlIgnore]
        public MessageConst.MessageDataFormatKbn DataFormatKbn { get => MessageConst.GetMsgDataFormatKbn(DataFormat); set => DataFormat = MessageConst.Id(value); }

        /// <summary>XML文字列またはファイルパス</summary>
        public string Value { get; set; }
    }
}
