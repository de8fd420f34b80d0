using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>条件設定応答(解像度統一機能位置調整) 受信変換モデル</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgSaveOptiScoutCutConditionCnvModel
    {
        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
