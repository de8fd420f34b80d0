using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ変更内容(モノカラー)</summary>
    public class ContentsOfChangeMonoColorModel
    {
        /// <summary>モノカラー置換元色</summary>
        public string MonoColorReplacementSrcColor { get; set; }

        /// <summary>モノカラー置換インクコード一覧</summary>
        public List<int> MonoColorReplacementInkCodes { get; set; }

        /// <summary>UVモード</summary>
        public UvModeModel UvMode { get; set; }
    }
}
