using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>条件設定応答(カラーチャート) 受信変換モデル</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgSaveColorChartCnvModel
    {
        /// <summary>色空間</summary>
        public int ColorSpace { get; set; }

        /// <summary>装置名</summary>
        public string DeviceName { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
