namespace cmnUiBases.MsgModel
{
    /// <summary>モデル情報取得応答の色置換動作</summary>
    public class ReceiveMsgGetModelInfoColorReplaceActionModel
    {
        /// <summary>色置換動作</summary>
        public MsgTagCdataBase ColorReplaceAction { get; set; }

        /// <summary>インクセットコード</summary>
        public string InkSetCode { get; set; }

        /// <summary>特色セットコード</summary>
        public string SpecialSetCode { get; set; }
    }
}
