using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>ホットフォルダ削除(応答)</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgDelHotFolderPrinterCnvModel
    {
        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
