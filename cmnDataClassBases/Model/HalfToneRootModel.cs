using System.Collections.Generic;

namespace cmnDataClassBases.Model
{
    /// <summary>ハーフトーン情報一覧(XMLのルート)</summary>
    public class HalfToneRootModel
    {
        /// <summary>ハーフトーン情報一覧</summary>
        public List<HalfToneModel> halfTones { get; set; }
    }
}
