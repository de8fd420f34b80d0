using System.Xml.Serialization;
using cmnUiBases.Const;

namespace cmnUiBases.MsgModel
{
    /// <summary>モデル情報取得応答のモデル情報</summary>
    public class ReceiveMsgGetModelInfoModelInfoModel
    {
        /// <summary>データ形式ID</summary>
        public string DataFormat { get; set; }

        /// <summary>データ形式区分(DataFormatを読み書き)</summary>
        [XmlIgnore]
        public MessageConst.MessageDataFormatKbn DataFormatKbn { get => MessageConst.GetMsgDataFormatKbn(DataFormat); set => DataFormat = MessageConst.Id(value); }

        /// <summary>モデル情報バージョン</summary>
        public ReceiveMsgGetModelInfoModelInfoVersionModel ModelInfoVersion { get; set; }
    }
}
