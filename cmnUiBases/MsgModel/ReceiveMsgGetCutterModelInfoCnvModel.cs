using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>カッターモデル情報取得応答データ</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgGetCutterModelInfoCnvModel
    {
        /// <summary>カッターモデル情報</summary>
        public ReceiveMsgGetCutterModelInfoCutterModelInfoModel CutterModelInfo { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
