using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnDataClassBases.Model
{
    /// <summary>環境設定情報</summary>
    public class EnvironmentModel
    {
        /// <summary>ジョブルートフォルダ</summary>
        public string JobRootDirectory { get; set; }
    }
}
