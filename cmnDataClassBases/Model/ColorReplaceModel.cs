using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnDataClassBases.Model
{
    /// <summary>色置換</summary>
    public class ColorReplaceModel
    {
        /// <summary>ジョブID</summary>
        public string JobId { get; set; }
    }
}
