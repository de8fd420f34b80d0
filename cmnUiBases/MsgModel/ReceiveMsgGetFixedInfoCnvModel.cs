using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>固定情報取得(応答)</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgGetFixedInfoCnvModel
    {
        /// <summary>固定情報タグ</summary>
        public ReceiveMsgGetFixedInfoFixedInfoModel FixedInfo { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
