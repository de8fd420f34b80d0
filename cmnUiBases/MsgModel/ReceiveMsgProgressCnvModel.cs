using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>進捗情報取得応答データ</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgProgressCnvModel
    {
        /// <summary>進捗リスト</summary>
        public List<ReceiveMsgProgressProgressModel> Progress { get; set; }

        /// <summary>応答のエラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
