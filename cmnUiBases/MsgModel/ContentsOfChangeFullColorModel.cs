namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ変更内容(フルカラー)</summary>
    public class ContentsOfChangeFullColorModel
    {
        /// <summary>UVモード</summary>
        public UvModeModel UvMode { get; set; }
    }
}
