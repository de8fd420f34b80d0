using System.Collections.Generic;

namespace cmnDataClassBases.Model
{
    /// <summary>入力プロファイル一覧(XMLのルート)</summary>
    public class InputProfileRootModel
    {
        /// <summary>入力プロファイル一覧</summary>
        public List<InputProfileModel> InputProfiles { get; set; }
    }
}
