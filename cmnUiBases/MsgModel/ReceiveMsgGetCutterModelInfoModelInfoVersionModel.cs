namespace cmnUiBases.MsgModel
{
    /// <summary>カッターモデル情報取得応答のモデル情報バージョン</summary>
    public class ReceiveMsgGetCutterModelInfoModelInfoVersionModel
    {
        /// <summary>カットデバイス機能</summary>
        public MsgTagCdataBase CutDeviceFunction { get; set; }

        /// <summary>カットRL機能</summary>
        public MsgTagCdataBase CutRlFunction { get; set; }

        /// <summary>サイズ別情報</summary>
        public ReceiveMsgGetCutterModelInfoSizeIdModel SizeId { get; set; }
    }
}
