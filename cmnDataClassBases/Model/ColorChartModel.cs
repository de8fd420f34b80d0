using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnDataClassBases.Model
{
    /// <summary>カラーチャート情報</summary>
    public class ColorChartModel
    {
        /// <summary>色空間</summary>
        public int ColorSpace { get; set; }

        /// <summary>既定か</summary>
        public string IsDefault { get; set; }

        /// <summary>ファイル名</summary>
        public string FileName { get; set; }
    }
}
