namespace cmnUiBases.MsgModel
{
    /// <summary>PDF作成通知送信(円周定規、Data部)</summary>
    public class SendMsgCreateCircumFerenceCnvModel
    {
        /// <summary>PDF種類(PDFConst)</summary>
        public int PdfType { get; set; }

        /// <summary>ワーク直径</summary>
        public string DiameterofWork { get; set; }

        /// <summary>目盛長さ</summary>
        public string ScaleLength { get; set; }

        /// <summary>線幅</summary>
        public string LineWidth { get; set; }

        /// <summary>線色</summary>
        public string LineColor { get; set; }

        /// <summary>線色濃度</summary>
        public string LineColorDensity { get; set; }
    }
}
