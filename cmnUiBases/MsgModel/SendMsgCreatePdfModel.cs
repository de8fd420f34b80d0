namespace cmnUiBases.MsgModel
{
    /// <summary>PDF作成通知情報</summary>
    public class SendMsgCreatePdfModel
    {
        /// <summary>PDF種類(PDFConst)</summary>
        public int PdfType { get; set; }

        /// <summary>出力ファイルパス(治具外形)</summary>
        public string OutputFilePath { get; set; }

        /// <summary>治具外形PDF情報</summary>
        public SendMsgCreateJigOutLinePdfModel JigOutLinePdfModel { get; set; }

        /// <summary>円周定規PDF情報</summary>
        public SendMsgCreateCircumFerencePdfModel CircumFerencePdfModel { get; set; }

        /// <summary>カラーチャートPDF情報</summary>
        public SendMsgCreateColorChartPdfModel ColorChartPdf { get; set; }
    }
}
