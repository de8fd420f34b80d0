using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>モデル情報取得応答データ</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgGetModelInfoCnvModel
    {
        /// <summary>モデル情報</summary>
        public ReceiveMsgGetModelInfoModelInfoModel ModelInfo { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
