using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>指定実行順応答 受信変換モデル</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgSpecifyExecOrderCnvModel
    {
        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
