using System.Xml.Serialization;
using cmnUiBases.Const;

namespace cmnUiBases.MsgModel
{
    /// <summary>モデル情報タグ</summary>
    public class SendMsgTagModelInfoModel
    {
        /// <summary>応答データ形式ID</summary>
        public string ResFormat { get; set; }

        /// <summary>応答データ形式区分(ResFormatを読み書き)</summary>
        [XmlIgnore]
        public MessageConst.MessageDataFormatKbn ResFormatKbn { get => MessageConst.GetMsgDataFormatKbn(ResFormat); set => ResFormat = MessageConst.Id(value); }

        /// <summary>モデル情報ID</summary>
        public string ModelInfoId { get; set; }

        /// <summary>バージョン</summary>
        public string Version { get; set; }

        /// <summary>内部テーブルコード</summary>
        public string InternalCode { get; set; }
    }
}
