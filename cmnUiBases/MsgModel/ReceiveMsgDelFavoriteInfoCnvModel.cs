using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>お気に入り情報削除応答(Data部)</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgDelFavoriteInfoCnvModel
    {
        /// <summary>装置名</summary>
        public string DeviceName { get; set; }

        /// <summary>お気に入り名タグ</summary>
        public ReceiveMsgDelFavoriteInfoFavoriteNameModel FavoriteName { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
