using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブキュー削除応答 受信変換モデル</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgDeleteJobQueueCnvModel
    {
        /// <summary>固有ジョブID</summary>
        public List<MsgTagDeleteJobQueueModel> UniqueJobIds { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
