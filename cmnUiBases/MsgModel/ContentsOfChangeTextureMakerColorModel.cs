namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ変更内容(テクスチャメーカー)</summary>
    public class ContentsOfChangeTextureMakerColorModel
    {
        /// <summary>テクスチャメーカー設定</summary>
        public TextureMaker TextureMaker { get; set; }
    }
}
