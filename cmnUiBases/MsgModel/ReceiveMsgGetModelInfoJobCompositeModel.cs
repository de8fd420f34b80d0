namespace cmnUiBases.MsgModel
{
    /// <summary>モデル情報取得応答のジョブ合成</summary>
    public class ReceiveMsgGetModelInfoJobCompositeModel
    {
        /// <summary>ジョブ合成</summary>
        public MsgTagCdataBase JobComposite { get; set; }

        /// <summary>インクセットコード</summary>
        public string InkSetCode { get; set; }

        /// <summary>特色セットコード</summary>
        public string SpecialSetCode { get; set; }
    }
}
