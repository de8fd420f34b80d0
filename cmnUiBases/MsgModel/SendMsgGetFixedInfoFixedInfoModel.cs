using System.Xml.Serialization;
using cmnUiBases.Const;

namespace cmnUiBases.MsgModel
{
    /// <summary>固定情報取得(送信データ)の固定情報タグ</summary>
    public class SendMsgGetFixedInfoFixedInfoModel
    {
        /// <summary>レスポンス形式ID</summary>
        public string ResFormat { get; set; }

        /// <summary>レスポンス形式区分(ResFormatを読み書き)</summary>
        [XmlIgnore]
        public MessageConst.MessageDataFormatKbn ResFormatKbn { get => MessageConst.GetMsgDataFormatKbn(ResFormat); set => ResFormat = MessageConst.Id(value); }
    }
}
