using System.Collections.Generic;

namespace cmnDataClassBases.Model
{
    /// <summary>カラーモード情報一覧(XMLのルート)</summary>
    public class ColorModeRootModel
    {
        /// <summary>カラーモード情報一覧</summary>
        public List<ColorModeModel> colorModes { get; set; }
    }
}
