namespace cmnDataClassBases.Const
{
    /// <summary>PDF定数</summary>
    public static class PDFConst
    {
        /// <summary>PDF種類：治具外形</summary>
        public const int PDFTYPE_JIGOUTLINE = 1;

        /// <summary>PDF種類：外周</summary>
        public const int PDFTYPE_CIRCUMFERENCE = 2;

        /// <summary>PDF種類：カラーチャート</summary>
        public const int PDFTYPE_COLORCHART = 3;
    }
}
