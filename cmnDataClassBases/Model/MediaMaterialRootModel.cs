using System.Collections.Generic;

namespace cmnDataClassBases.Model
{
    /// <summary>メディア情報一覧(XMLのルート)</summary>
    public class MediaMaterialRootModel
    {
        /// <summary>メディア情報一覧</summary>
        public List<MediaMaterialModel> mediaMaterials { get; set; }
    }
}
