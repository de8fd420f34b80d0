namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ変更内容(特色)</summary>
    public class ContentsOfChangeSpecialPlateModel
    {
        /// <summary>特色カラーコード</summary>
        public string ColorCode { get; set; }

        /// <summary>特色構成濃度</summary>
        public string SpecialColorCompositionDensities { get; set; }

        /// <summary>UVモード</summary>
        public UvModeModel UvMode { get; set; }
    }
}
