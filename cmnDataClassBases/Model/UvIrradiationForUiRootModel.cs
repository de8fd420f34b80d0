using System.Collections.Generic;

namespace cmnDataClassBases.Model
{
    /// <summary>UI用UV照射情報ファイルのルート</summary>
    public class UvIrradiationForUiRootModel
    {
        /// <summary>UI用UV照射情報リスト</summary>
        public List<UvIrradiationForUiModel> UvIrradiationForUis { get; set; }
    }
}
