namespace cmnUiBases.MsgModel
{
    /// <summary>カラーチャートPDF情報</summary>
    public class SendMsgCreateColorChartPdfModel
    {
        /// <summary>色空間</summary>
        public int ColorSpace { get; set; }

        /// <summary>お気に入り名</summary>
        public string Favorite { get; set; }

        /// <summary>装置名</summary>
        public string DeviceName { get; set; }

        /// <summary>カラーチャート名</summary>
        public string ColorChartName { get; set; }

        /// <summary>出力ファイルパス</summary>
        public string OutputFilePath { get; set; }
    }
}
