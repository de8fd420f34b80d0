using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>お気に入り情報取得応答の装置</summary>
    public class ReceiveMsgGetFavoriteInfoDeviceCnvModel
    {
        /// <summary>装置名</summary>
        public string DeviceName { get; set; }

        /// <summary>お気に入り一覧</summary>
        public List<ReceiveMsgGetFavoriteInfoFavoriteCnvModel> Favoriteinfos { get; set; }
    }
}
