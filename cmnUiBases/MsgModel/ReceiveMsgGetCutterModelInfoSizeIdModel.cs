namespace cmnUiBases.MsgModel
{
    /// <summary>カッターモデル情報取得応答のサイズ別情報</summary>
    public class ReceiveMsgGetCutterModelInfoSizeIdModel
    {
        /// <summary>サイズID</summary>
        public string SizeId { get; set; }

        /// <summary>カットエリア</summary>
        public MsgTagCdataBase CutArea { get; set; }

        /// <summary>カットツール</summary>
        public MsgTagCdataBase CutTool { get; set; }
    }
}
