using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>条件設定応答(Variableテンプレート) 受信変換モデル</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgSaveVariableTemplateCnvModel
    {
        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
