using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>帳票固定情報取得応答(Data部)</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgGetRemarksFixedInfoCnvModel
    {
        /// <summary>帳票固定情報タグ</summary>
        public ReceiveMsgGetRemarksFixedInfoRemarksFixedInfoModel RemarksFixedInfo { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
