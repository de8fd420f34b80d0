using System.Collections.Generic;

namespace cmnDataClassBases.Model
{
    /// <summary>アクションプライオリティ情報一覧(XMLのルート)</summary>
    public class ActionPriorityRootModel
    {
        /// <summary>アクションプライオリティ情報一覧</summary>
        public List<ActionPriorityModel> ActionPriorities { get; set; }
    }
}
