using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnDataClassBases.Model
{
    /// <summary>治具</summary>
    public class JigModel
    {
        /// <summary>既定データか</summary>
        public bool IsDefault { get; set; }

        /// <summary>ファイル名</summary>
        public string FileName { get; set; }
    }
}
