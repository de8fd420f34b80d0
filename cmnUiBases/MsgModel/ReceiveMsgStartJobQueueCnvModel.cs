using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブキュー開始受信変換モデル</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgStartJobQueueCnvModel
    {
        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
