using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>JDF情報削除要求(カラーチャート) 送信変換モデル</summary>
    public class SendMsgDeleteColorChartCnvModel
    {
        /// <summary>パラメータ種別</summary>
        public SendMsgDeleteColorChartParameterTypeModel ParameterType { get; set; } = new SendMsgDeleteColorChartParameterTypeModel();

        /// <summary>色空間</summary>
        public int ColorSpace { get; set; }

        /// <summary>装置名</summary>
        public string DeviceName { get; set; }

        /// <summary>インクセットコード</summary>
        public string InkSetCode { get; set; }

        /// <summary>調色順設定番号(SC)</summary>
        public int SpecialSetCode { get; set; }

        /// <summary>カラーチャートタグ</summary>
        public SendMsgDeleteColorChartColorChartModel ColorChart { get; set; } = new SendMsgDeleteColorChartColorChartModel();
    }
}
