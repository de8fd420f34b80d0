using cmnDataClassBases.Model;

namespace cmnUiBases.MsgModel
{
    /// <summary>お気に入り情報保存送信情報</summary>
    public class SendMsgSaveFavoriteInfoModel
    {
        /// <summary>お気に入り情報</summary>
        public FavoriteModel Favorite { get; set; }
    }
}
