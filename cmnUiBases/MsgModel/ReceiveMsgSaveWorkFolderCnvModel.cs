using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>作業フォルダ設定通知応答(Data部)</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgSaveWorkFolderCnvModel
    {
        /// <summary>一意ID</summary>
        public string UID { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
