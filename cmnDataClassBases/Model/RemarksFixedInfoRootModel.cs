using System.Collections.Generic;

namespace cmnDataClassBases.Model
{
    /// <summary>備考固定情報一覧(XMLのルート)</summary>
    public class RemarksFixedInfoRootModel
    {
        /// <summary>備考固定情報一覧</summary>
        public List<RemarksFixedInfoModel> RemarksFixedInfos { get; set; }
    }
}
