using System.Collections.Generic;

namespace cmnDataClassBases.Model
{
    /// <summary>カラーセットカラー情報一覧(XMLのルート)</summary>
    public class ColorSetUseColorRootModel
    {
        /// <summary>カラーセットカラー情報一覧</summary>
        public List<ColorSetUseColorModel> ColorSetUseColors { get; set; }
    }
}
