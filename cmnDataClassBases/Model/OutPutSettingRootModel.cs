using System.Collections.Generic;

namespace cmnDataClassBases.Model
{
    /// <summary>出力設定情報一覧(XMLのルート)</summary>
    public class OutPutSettingRootModel
    {
        /// <summary>出力設定情報一覧</summary>
        public List<OutPutSettingModel> outPutSettings { get; set; }
    }
}
