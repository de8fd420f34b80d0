using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>条件設定応答(デバイス色合わせ) 受信変換モデル</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgSaveColorMatchingCnvModel
    {
        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
