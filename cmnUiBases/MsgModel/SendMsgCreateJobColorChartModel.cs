namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ作成のカラーチャート情報</summary>
    public class SendMsgCreateJobColorChartModel
    {
        /// <summary>色空間</summary>
        public int ColorSpace { get; set; }

        /// <summary>カラーチャート名</summary>
        public string ColorChartName { get; set; }
    }
}
