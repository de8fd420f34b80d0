using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnDataClassBases.Model
{
    /// <summary>カラーマッチング情報</summary>
    public class ColorMatchingModel
    {
        /// <summary>既定か</summary>
        public string IsDefault { get; set; }

        /// <summary>ファイル名</summary>
        public string FileName { get; set; }
    }
}
