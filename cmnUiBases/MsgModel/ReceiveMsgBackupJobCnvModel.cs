using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>バックアップ応答 受信変換モデル</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgBackupJobCnvModel
    {
        /// <summary>処理ID</summary>
        public string UID { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
