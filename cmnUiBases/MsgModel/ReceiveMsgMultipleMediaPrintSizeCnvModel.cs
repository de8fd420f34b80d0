using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>条件設定応答(多面付印刷サイズ) 受信変換モデル</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgMultipleMediaPrintSizeCnvModel
    {
        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
