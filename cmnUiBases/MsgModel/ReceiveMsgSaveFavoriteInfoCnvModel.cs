using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>お気に入り情報登録応答(Data部)</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgSaveFavoriteInfoCnvModel
    {
        /// <summary>装置名</summary>
        public string DeviceName { get; set; }

        /// <summary>お気に入りタグ</summary>
        public ReceiveMsgSaveFavoriteInfoFavoriteModel Favorite { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
