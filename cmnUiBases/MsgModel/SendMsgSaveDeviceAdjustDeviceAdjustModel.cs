using System.Collections.Generic;
using System.Xml.Serialization;
using cmnUiBases.Const;

namespace cmnUiBases.MsgModel
{
    /// <summary>装置調整タグ</summary>
    public class SendMsgSaveDeviceAdjustDeviceAdjustModel
    {
        /// <summary>ファイル名</summary>
        public string FileName { get; set; }

        /// <summary>データ形式ID</summary>
        public string DataFormat { get; set; }

        /// <summary>データ形式区分(DataFormatを読み書きする)</summary>
        [XmlIgnore]
        public MessageConst.MessageDataFormatKbn DataFormatKbn { get => MessageConst.GetMsgDataFormatKbn(DataFormat); set => DataFormat = MessageConst.Id(value); }

        /// <summary>値(XML文字列)</summary>
        public string Value { get; set; }
    }
}
