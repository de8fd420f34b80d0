using System.Xml.Serialization;
using cmnUiBases.Const;

namespace cmnUiBases.MsgModel
{
    /// <summary>帳票固定情報取得応答の帳票固定情報タグ</summary>
    public class ReceiveMsgGetRemarksFixedInfoRemarksFixedInfoModel
    {
        /// <summary>データ形式ID</summary>
        public string DataFormat { get; set; }

        /// <summary>データ形式区分(DataFormatを読み書き)</summary>
        [XmlIgnore]
        public MessageConst.MessageDataFormatKbn DataFormatKbn { get => MessageConst.GetMsgDataFormatKbn(DataFormat); set => DataFormat = MessageConst.Id(value); }

        /// <summary>XML文字列またはファイルパス</summary>
        public string Value { get; set; }
    }
}
