using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>カラーチャート取得受信変換モデル</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgGetColorChartCnvModel
    {
        /// <summary>カラーチャート一覧</summary>
        public List<MsgTagColorChartModel> ColorCharts { get; set; }

        /// <summary>色空間</summary>
        public int ColorSpace { get; set; }

        /// <summary>デバイス名</summary>
        public string DeviceName { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
