using System.Xml.Serialization;
using cmnUiBases.Const;

namespace cmnUiBases.MsgModel
{
    /// <summary>帳票固定情報取得送信の帳票固定情報タグ</summary>
    public class SendMsgGetRemarksFixedInfoRemarksFixedInfoModel
    {
        /// <summary>応答データ形式ID</summary>
        public string ResFormat { get; set; }

        /// <summary>応答データ形式区分(ResFormatを読み書き)</summary>
        [XmlIgnore]
        public MessageConst.MessageDataFormatKbn ResFormatKbn { get => MessageConst.GetMsgDataFormatKbn(ResFormat); set => ResFormat = MessageConst.Id(value); }
    }
}
