namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ作成送信データのカラーチャートタグ</summary>
    public class SendMsgCreateJobColorChartCnvModel
    {
        /// <summary>色空間</summary>
        public int ColorSpace { get; set; }

        /// <summary>カラーチャート名</summary>
        public string ColorChartName { get; set; }
    }
}
