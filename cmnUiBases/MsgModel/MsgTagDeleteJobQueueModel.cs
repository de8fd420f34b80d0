using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブキュー削除の固有ジョブIDタグ</summary>
    public class MsgTagDeleteJobQueueModel
    {
        /// <summary>固有ジョブID</summary>
        public string UniqueJobId { get; set; }
    }
}
