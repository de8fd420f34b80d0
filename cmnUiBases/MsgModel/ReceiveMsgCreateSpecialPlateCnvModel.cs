using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>特色版作成応答(Data部)</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgCreateSpecialPlateCnvModel
    {
        /// <summary>ジョブ一覧</summary>
        public List<MsgTagJobModel> Jobs { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
