using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnDataClassBases.Model
{
    /// <summary>複数メディアサイズ情報</summary>
    public class MultipleMediaSizeModel
    {
        /// <summary>ジョブID</summary>
        public string JobId { get; set; }
    }
}
