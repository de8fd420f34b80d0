using System.Collections.Generic;
using cmnUiBases.Const;

namespace cmnUiBases.MsgModel
{
    /// <summary>お気に入り情報取得送信情報</summary>
    public class SendMsgGetFavoriteInfoModel
    {
        /// <summary>取得条件種別</summary>
        public MessageConst.FavoriteKbn ParameterType { get; set; }

        /// <summary>装置名またはお気に入り名の一覧</summary>
        public List<string> Values { get; set; } = new List<string>();
    }
}
