using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ合成(応答)</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgJobCompositeModel
    {
        /// <summary>ジョブ一覧</summary>
        public List<MsgTagJobModel> Jobs { get; set; }

        /// <summary>合成結果(CompositeResultKbnの値)</summary>
        public int CompositeResult { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
