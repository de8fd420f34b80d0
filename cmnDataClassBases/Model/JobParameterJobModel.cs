using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnDataClassBases.Model
{
    /// <summary>ジョブパラメータのジョブ情報</summary>
    public class JobParameterJobModel
    {
        /// <summary>ジョブID</summary>
        public string JobId { get; set; }

        /// <summary>装置名</summary>
        public string DeviceName { get; set; }
    }
}
