using cmnDataClassBases.Model;

namespace cmnUiBases.MsgModel
{
    /// <summary>お気に入り情報削除情報</summary>
    public class SendMsgDelFavoriteInfoModel
    {
        /// <summary>お気に入り情報</summary>
        public FavoriteModel Favorite { get; set; }
    }
}
