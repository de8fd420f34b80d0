namespace cmnUiBases.MsgModel
{
    /// <summary>PDF作成通知送信(カラーチャート、Data部)</summary>
    public class SendMsgCreateColorChartPdfCnvModel
    {
        /// <summary>PDF種類(PDFConst)</summary>
        public int PdfType { get; set; }

        /// <summary>色空間</summary>
        public int ColorSpace { get; set; }

        /// <summary>装置名</summary>
        public string DeviceName { get; set; }

        /// <summary>カラーチャート名</summary>
        public string ColorChartName { get; set; }

        /// <summary>出力ファイルパス</summary>
        public string OutputFilePath { get; set; }

        /// <summary>お気に入り名</summary>
        public string Favorite { get; set; }
    }
}
