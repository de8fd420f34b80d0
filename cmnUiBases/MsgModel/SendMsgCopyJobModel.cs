using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>複製情報登録要求</summary>
    public class SendMsgCopyJobModel
    {
        /// <summary>複製数</summary>
        public string NumCopy { get; set; }

        /// <summary>RIP済みデータも複製</summary>
        public string CopyRiped { get; set; }
    }
}
