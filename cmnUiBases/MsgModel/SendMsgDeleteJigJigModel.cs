using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>治具タグ</summary>
    public class SendMsgDeleteJigJigModel
    {
        /// <summary>ファイル名</summary>
        public string FileName { get; set; }
    }
}
