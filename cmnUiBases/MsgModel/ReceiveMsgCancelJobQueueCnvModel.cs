using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブキュー停止解除受信変換モデル</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgCancelJobQueueCnvModel
    {
        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
