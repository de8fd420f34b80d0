using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnDataClassBases.Model
{
    /// <summary>OptiScoutカット条件</summary>
    public class OptiScoutCutConditionModel
    {
        /// <summary>プリセット名</summary>
        public string PresetName { get; set; }
    }
}
