namespace cmnUiBases.MsgModel
{
    /// <summary>PDF作成通知送信(治具外形、Data部)</summary>
    public class SendMsgCreatePdfCnvModel
    {
        /// <summary>PDF種類(PDFConst)</summary>
        public int PdfType { get; set; }

        /// <summary>装置名</summary>
        public string DeviceName { get; set; }

        /// <summary>JIGパラメータ</summary>
        public string JigParam { get; set; }

        /// <summary>出力ファイルパス</summary>
        public string OutputFilePath { get; set; }
    }
}
