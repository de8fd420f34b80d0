using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>条件設定応答(ジョブ) 受信変換モデル</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgSaveJobConditionCnvModel
    {
        /// <summary>ジョブ</summary>
        public List<MsgTagJobModel> Jobs { get; set; }

        /// <summary>色置き換え</summary>
        public List<MsgTagColorReplaceModel> ColorReplaces { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
