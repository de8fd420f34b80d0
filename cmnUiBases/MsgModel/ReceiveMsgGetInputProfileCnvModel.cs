using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>入力プロファイル情報取得(応答)</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgGetInputProfileCnvModel
    {
        /// <summary>入力プロファイルタグ</summary>
        public ReceiveMsgGetInputProfileInputProfileModel InputProfile { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
