using System.Collections.Generic;

namespace cmnDataClassBases.Model
{
    /// <summary>印刷条件ファイルのルート</summary>
    public class PrintConditionRootModel
    {
        /// <summary>印刷条件リスト</summary>
        public List<PrintConditionModel> PrintConditions { get; set; }
    }
}
