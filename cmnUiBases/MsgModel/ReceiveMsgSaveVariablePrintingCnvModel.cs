using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>条件設定応答(Variable印刷データ) 受信変換モデル</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgSaveVariablePrintingCnvModel
    {
        /// <summary>ジョブ</summary>
        public List<MsgTagJobModel> Jobs { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
