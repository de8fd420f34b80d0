using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>JDF情報削除応答(印刷領域) 受信変換モデル</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgDeletePrintAreaCnvModel
    {
        /// <summary>処理ID</summary>
        public string UID { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
