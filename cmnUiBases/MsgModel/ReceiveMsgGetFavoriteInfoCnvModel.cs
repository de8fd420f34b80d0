using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>お気に入り情報取得応答(Data部)</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgGetFavoriteInfoCnvModel
    {
        /// <summary>装置一覧</summary>
        public ReceiveMsgGetFavoriteInfoDevicesModel Devices { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
