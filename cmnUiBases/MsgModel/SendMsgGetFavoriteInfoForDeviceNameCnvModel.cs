using System.Collections.Generic;
using System.Xml.Serialization;
using cmnUiBases.Const;

namespace cmnUiBases.MsgModel
{
    /// <summary>お気に入り情報取得送信(装置名指定)</summary>
    public class SendMsgGetFavoriteInfoForDeviceNameCnvModel
    {
        /// <summary>応答データ形式ID</summary>
        public string ResFormat { get; set; }

        /// <summary>応答データ形式区分(ResFormatを読み書き)</summary>
        [XmlIgnore]
        public MessageConst.MessageDataFormatKbn ResFormatKbn { get => MessageConst.GetMsgDataFormatKbn(ResFormat); set => ResFormat = MessageConst.Id(value); }

        /// <summary>装置名一覧</summary>
        public List<string> DeviceNames { get; set; }
    }
}
