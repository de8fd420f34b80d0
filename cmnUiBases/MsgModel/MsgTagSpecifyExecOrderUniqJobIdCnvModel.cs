using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>指定実行順の固有ジョブIDタグ</summary>
    public class MsgTagSpecifyExecOrderUniqJobIdCnvModel
    {
        /// <summary>固有ジョブID</summary>
        public string UniqueJobId { get; set; }
    }
}
