using System.Collections.Generic;

namespace cmnDataClassBases.Model
{
    /// <summary>メディア名一覧(XMLのルート)</summary>
    public class MediaNameRootModel
    {
        /// <summary>メディア名一覧</summary>
        public List<string> MediaNames { get; set; }
    }
}
