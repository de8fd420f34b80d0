using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.Model
{
    /// <summary>ジョブキュー削除の引数</summary>
    public class MsgArgDeleteJobQueue
    {
        /// <summary>削除する固有ジョブID</summary>
        public List<string> UniqueJobIds { get; set; }
    }
}
