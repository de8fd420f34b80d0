using System.Collections.Generic;

namespace cmnDataClassBases.Model
{
    /// <summary>ドットタイプ情報一覧(XMLのルート)</summary>
    public class DotTypeRootModel
    {
        /// <summary>ドットタイプ情報一覧</summary>
        public List<DotTypeModel> dotTypes { get; set; }
    }
}
