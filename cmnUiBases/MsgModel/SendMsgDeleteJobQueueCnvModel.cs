using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブキュー削除要求 送信変換モデル</summary>
    public class SendMsgDeleteJobQueueCnvModel
    {
        /// <summary>固有ジョブID</summary>
        public List<MsgTagDeleteJobQueueModel> UniqueJobIds { get; set; } = new List<MsgTagDeleteJobQueueModel>();
    }
}
