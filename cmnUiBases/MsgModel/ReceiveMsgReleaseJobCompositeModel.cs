using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ合成解除(応答)</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgReleaseJobCompositeModel
    {
        /// <summary>ジョブ一覧</summary>
        public List<MsgTagJobModel> Jobs { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
