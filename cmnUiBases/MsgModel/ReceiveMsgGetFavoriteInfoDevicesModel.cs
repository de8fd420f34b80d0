using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>お気に入り情報取得応答の装置一覧タグ</summary>
    public class ReceiveMsgGetFavoriteInfoDevicesModel
    {
        /// <summary>装置毎のお気に入り情報</summary>
        public List<ReceiveMsgGetFavoriteInfoDeviceCnvModel> Device { get; set; }
    }
}
