using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ情報取得(カラーチャート一覧)送信データ</summary>
    public class SendMsgGetColorChartCnvModel
    {
        /// <summary>取得方法ID</summary>
        public string Acquisition { get; set; }

        /// <summary>パラメータタイプタグ</summary>
        public MsgTagParameterTypeModel ParameterType { get; set; } = new MsgTagParameterTypeModel();

        /// <summary>色空間</summary>
        public int ColorSpace { get; set; }

        /// <summary>装置名</summary>
        public string DeviceName { get; set; }

        /// <summary>インクセットコード</summary>
        public string InkSetCode { get; set; }

        /// <summary>特色セットコード</summary>
        public int SpecialSetCode { get; set; }

        /// <summary>カラーチャートリスト</summary>
        public List<MsgTagColorChartModel> ColorCharts { get; set; }
    }
}
