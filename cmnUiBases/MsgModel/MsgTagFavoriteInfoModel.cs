using System.Xml.Serialization;
using cmnUiBases.Const;

namespace cmnUiBases.MsgModel
{
    /// <summary>お気に入り情報タグ</summary>
    public class MsgTagFavoriteInfoModel
    {
        /// <summary>キー(お気に入り名)</summary>
        public string Key { get; set; }

        /// <summary>データ形式ID</summary>
        public string DataFormat { get; set; }

        /// <summary>データ形式区分(DataFormatを読み書き)</summary>
        [XmlIgnore]
        public MessageConst.MessageDataFormatKbn DataFormatKbn { get => MessageConst.GetMsgDataFormatKbn(DataFormat); set => DataFormat = MessageConst.Id(value); }

        /// <summary>内容またはファイルパス</summary>
        public string Value { get; set; }
    }
}
