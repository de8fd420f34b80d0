namespace cmnUiBases.Model
{
    /// <summary>PDF作成引数</summary>
    public class MsgArgCreatePdf
    {
        /// <summary>よく使う名称</summary>
        public string Favorite { get; set; }

        /// <summary>治具パラメータ</summary>
        public string JigParam { get; set; }

        /// <summary>自動実行オプション</summary>
        public bool AutoExecute { get; set; }

        /// <summary>データファイルパス(印刷ジョブデータ)</summary>
        public string ExecFilePath { get; set; }

        /// <summary>色空間</summary>
        public int ColorSpace { get; set; }

        /// <summary>カラーチャート名</summary>
        public string ColorChartName { get; set; }

        /// <summary>PDF種類(PDFConst)</summary>
        public int PdfType { get; set; }

        /// <summary>装置名</summary>
        public string DeviceName { get; set; }

        /// <summary>出力ファイルパス</summary>
        public string FilePath { get; set; }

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
