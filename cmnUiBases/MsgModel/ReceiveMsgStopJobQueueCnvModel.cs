using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブキュー停止受信変換モデル</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgStopJobQueueCnvModel
    {
        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
