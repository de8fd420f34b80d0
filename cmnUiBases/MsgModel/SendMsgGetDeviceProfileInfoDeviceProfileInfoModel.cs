using System.Xml.Serialization;
using cmnUiBases.Const;

namespace cmnUiBases.MsgModel
{
    /// <summary>デバイスプロファイル情報取得(送信データ)のデバイスプロファイル情報タグ</summary>
    public class SendMsgGetDeviceProfileInfoDeviceProfileInfoModel
    {
        /// <summary>レスポンス形式ID</summary>
        public string ResFormat { get; set; }

        /// <summary>レスポンス形式区分(ResFormatを読み書き)</summary>
        [XmlIgnore]
        public MessageConst.MessageDataFormatKbn ResFormatKbn { get => MessageConst.GetMsgDataFormatKbn(ResFormat); set => ResFormat = MessageConst.Id(value); }

        /// <summary>モデル情報ID</summary>
        public string ModelInfoId { get; set; }

        /// <summary>モデル内部コード</summary>
        public string ModelInternalCode { get; set; }

        /// <summary>再作成</summary>
        public bool Refresh { get; set; }
    }
}
