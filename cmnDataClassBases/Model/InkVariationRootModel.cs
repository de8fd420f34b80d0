using System.Collections.Generic;

namespace cmnDataClassBases.Model
{
    /// <summary>バリエーション情報一覧(XMLのルート)</summary>
    public class InkVariationRootModel
    {
        /// <summary>バリエーション情報一覧</summary>
        public List<InkVariationModel> inkVariations { get; set; }
    }
}
