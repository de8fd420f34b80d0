using System.Collections.Generic;
using System.Xml.Serialization;
using cmnUiBases.Const;

namespace cmnUiBases.MsgModel
{
    /// <summary>お気に入り情報取得送信(お気に入り名指定)</summary>
    public class SendMsgGetFavoriteInfoForFavoriteNameCnvModel
    {
        /// <summary>応答データ形式ID</summary>
        public string ResFormat { get; set; }

        /// <summary>応答データ形式区分(ResFormatを読み書き)</summary>
        [XmlIgnore]
        public MessageConst.MessageDataFormatKbn ResFormatKbn { get => MessageConst.GetMsgDataFormatKbn(ResFormat); set => ResFormat = MessageConst.Id(value); }

        /// <summary>お気に入りタグ一覧</summary>
        public List<MsgTagFavoriteInfoModel> Favorites { get; set; } = new List<MsgTagFavoriteInfoModel>();
    }
}
