using System.Collections.Generic;
using System.Xml.Serialization;
using cmnUiBases.Const;

namespace cmnUiBases.Model
{
    /// <summary>受信ファイル削除の引数</summary>
    public class MsgArgJobDelete
    {
        /// <summary>メッセージ種別</summary>
        public MessageConst.MessageKbn MsgKbn { get; set; }
    }
}
