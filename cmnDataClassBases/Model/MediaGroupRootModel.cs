using System.Collections.Generic;

namespace cmnDataClassBases.Model
{
    /// <summary>メディアグループ情報一覧(XMLのルート)</summary>
    public class MediaGroupRootModel
    {
        /// <summary>メディアグループ情報一覧</summary>
        public List<MediaGroupModel> mediaGroups { get; set; }
    }
}
