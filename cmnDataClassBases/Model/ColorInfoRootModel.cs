using System.Collections.Generic;

namespace cmnDataClassBases.Model
{
    /// <summary>カラー情報一覧(XMLのルート)</summary>
    public class ColorInfoRootModel
    {
        /// <summary>カラー情報一覧</summary>
        public List<ColorInfoModel> ColorInfos { get; set; }
    }
}
