using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.Model
{
    /// <summary>複製情報登録の引数</summary>
    public class MsgArgCopyJob
    {
        /// <summary>複製数</summary>
        public string NumCopy { get; set; }

        /// <summary>RIP済みデータも複製</summary>
        public string CopyRiped { get; set; }
    }
}
