using System.Xml.Serialization;
using cmnUiBases.Const;

namespace cmnUiBases.MsgModel
{
    /// <summary>デバイス登録情報取得(送信データ)のデバイス登録情報タグ</summary>
    public class SendMsgGetDeviceRegisterInfoDeviceRegisterInfoModel
    {
        /// <summary>レスポンス形式ID</summary>
        public string ResFormat { get; set; }

        /// <summary>レスポンス形式区分(ResFormatを読み書き)</summary>
        [XmlIgnore]
        public MessageConst.MessageDataFormatKbn ResFormatKbn { get => MessageConst.GetMsgDataFormatKbn(ResFormat); set => ResFormat = MessageConst.Id(value); }
    }
}
