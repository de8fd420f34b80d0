using System.Xml.Serialization;
using cmnUiBases.Const;

namespace cmnUiBases.MsgModel
{
    /// <summary>デバイスプロファイル情報取得(応答)のデバイスプロファイル情報タグ</summary>
    public class ReceiveMsgGetDeviceProfileInfoDeviceProfileInfoModel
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
