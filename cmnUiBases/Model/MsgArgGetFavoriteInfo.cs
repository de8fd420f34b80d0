using System.Collections.Generic;
using cmnUiBases.Const;

namespace cmnUiBases.Model
{
    /// <summary>お気に入り情報取得引数</summary>
    public class MsgArgGetFavoriteInfo
    {
        /// <summary>取得条件種別</summary>
        public MessageConst.FavoriteKbn ParameterType { get; set; }

        /// <summary>装置名またはお気に入り名の一覧</summary>
        public List<string> Values { get; set; }
    }
}
