using System.Collections.Generic;

namespace cmnDataClassBases.Model
{
    /// <summary>インクセット</summary>
    public class InkSetModel
    {
        /// <summary>インクセットコード</summary>
        public string SetCode { get; set; }

        /// <summary>特色セットリスト</summary>
        public List<SpecialColorSetModel> SpecialColorSets { get; set; }
    }
}
