using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>条件設定要求(カラーチャート) 送信変換モデル</summary>
    public class SendMsgSaveColorChartCnvModel
    {
        /// <summary>パラメータ種別</summary>
        public SendMsgSaveColorChartParameterTypeModel ParameterType { get; set; } = new SendMsgSaveColorChartParameterTypeModel();

        /// <summary>色空間</summary>
        public int ColorSpace { get; set; }

        /// <summary>装置名</summary>
        public string DeviceName { get; set; }

        /// <summary>インクセットコード</summary>
        public string InkSetCode { get; set; }

        /// <summary>調色順設定番号(SC)</summary>
        public int SpecialSetCode { get; set; }

        /// <summary>カラーチャートタグ</summary>
        public SendMsgSaveColorChartColorChartModel ColorChart { get; set; } = new SendMsgSaveColorChartColorChartModel();
    }
}
