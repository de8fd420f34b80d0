using System.Xml.Serialization;
using cmnUiBases.Const;

namespace cmnUiBases.MsgModel
{
    /// <summary>装置状態取得の条件タグ</summary>
    public class SendMsgGetDeviceStatusStatusModel
    {
        /// <summary>デバイス名</summary>
        public string DeviceName { get; set; }

        /// <summary>応答データ形式ID</summary>
        public string ResFormat { get; set; }

        /// <summary>応答データ形式区分(ResFormatを読み書き)</summary>
        [XmlIgnore]
        public MessageConst.MessageDataFormatKbn ResFormatKbn { get => MessageConst.GetMsgDataFormatKbn(ResFormat); set => ResFormat = MessageConst.Id(value); }
    }
}
