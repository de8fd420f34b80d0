using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>固定情報バージョン取得(応答)</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgGetFixedInfoVersionCnvModel
    {
        /// <summary>固定情報バージョン</summary>
        public string FixedInfoVersion { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
