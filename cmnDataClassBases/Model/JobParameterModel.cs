using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnDataClassBases.Model
{
    /// <summary>ジョブパラメータ</summary>
    public class JobParameterModel
    {
        /// <summary>ジョブ情報</summary>
        public JobParameterJobModel Job { get; set; }

        /// <summary>ジョブフォルダパス</summary>
        public string JobPath { get; set; }
    }
}
