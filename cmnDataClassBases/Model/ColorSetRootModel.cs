using System.Collections.Generic;

namespace cmnDataClassBases.Model
{
    /// <summary>カラーセット情報一覧(XMLのルート)</summary>
    public class ColorSetRootModel
    {
        /// <summary>カラーセット情報一覧</summary>
        public List<ColorSetModel> colorSets { get; set; }
    }
}
