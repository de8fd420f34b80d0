using System.Collections.Generic;

namespace cmnDataClassBases.Model
{
    /// <summary>カラー動作既定値ファイルのルート</summary>
    public class ColorActionDefaultRootModel
    {
        /// <summary>カラー動作既定値リスト</summary>
        public List<ColorActionDefaultModel> ColorActionDefaults { get; set; }
    }
}
