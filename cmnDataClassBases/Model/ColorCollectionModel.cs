using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnDataClassBases.Model
{
    /// <summary>色分解</summary>
    public class ColorCollectionModel
    {
        /// <summary>既定データか</summary>
        public bool IsDefault { get; set; }

        /// <summary>ファイル名</summary>
        public string FileName { get; set; }

        /// <summary>色分解種別</summary>
        public int CollectionType { get; set; }
    }
}
