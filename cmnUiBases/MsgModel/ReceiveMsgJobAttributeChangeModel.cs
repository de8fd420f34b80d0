using System.Collections.Generic;
using System.Xml.Serialization;
using cmnUiBases.Const;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ属性変更通知 受信モデル</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgJobAttributeChangeModel
    {
        /// <summary>対象ジョブ</summary>
        public List<MsgTagJobModel> Jobs { get; set; } = new List<MsgTagJobModel>();

        /// <summary>ジョブ種類</summary>
        public JobClassKbn JobClass { get; set; }

        /// <summary>ジョブ変更内容</summary>
        public ContentsOfChangeMonoColorModel ContentsOfChange { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
