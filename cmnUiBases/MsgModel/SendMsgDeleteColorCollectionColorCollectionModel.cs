using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>カラーコレクションタグ</summary>
    public class SendMsgDeleteColorCollectionColorCollectionModel
    {
        /// <summary>ファイル名</summary>
        public string FileName { get; set; }
    }
}
