using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>条件設定応答(色置き換え) 受信変換モデル</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgSaveColorReplaceCnvModel
    {
        /// <summary>ジョブ</summary>
        public List<MsgTagJobModel> Jobs { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
