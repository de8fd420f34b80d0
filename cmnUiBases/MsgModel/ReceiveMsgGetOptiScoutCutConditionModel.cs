using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>OptiScoutカット条件取得受信変換モデル</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgGetOptiScoutCutConditionModel
    {
        /// <summary>OptiScoutカット条件一覧</summary>
        public List<MsgTagOptiScoutCutConditionModel> OptiScoutCutConditions { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
