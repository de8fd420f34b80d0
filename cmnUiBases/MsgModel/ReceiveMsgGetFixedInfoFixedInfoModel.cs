namespace cmnUiBases.MsgModel
{
    /// <summary>固定情報取得(応答)の固定情報タグ</summary>
    public class ReceiveMsgGetFixedInfoFixedInfoModel
    {
        /// <summary>カラー情報</summary>
        public ReceiveMsgGetFixedInfoItemModel ColorInfo { get; set; }

        /// <summary>カラーモード情報</summary>
        public ReceiveMsgGetFixedInfoItemModel ColorMode { get; set; }

        /// <summary>カラーセット情報</summary>
        public ReceiveMsgGetFixedInfoItemModel ColorSet { get; set; }

        /// <summary>カラーセットカラー情報</summary>
        public ReceiveMsgGetFixedInfoItemModel ColorSetUseColor { get; set; }

        /// <summary>ドットタイプ情報</summary>
        public ReceiveMsgGetFixedInfoItemModel DotType { get; set; }

        /// <summary>ハーフトーン情報</summary>
        public ReceiveMsgGetFixedInfoItemModel HalfTone { get; set; }

        /// <summary>バリエーション情報</summary>
        public ReceiveMsgGetFixedInfoItemModel InkVariation { get; set; }

        /// <summary>メディアグループ情報</summary>
        public ReceiveMsgGetFixedInfoItemModel MediaGroup { get; set; }

        /// <summary>メディア情報</summary>
        public ReceiveMsgGetFixedInfoItemModel MediaMaterial { get; set; }

        /// <summary>出力設定情報</summary>
        public ReceiveMsgGetFixedInfoItemModel OutputSetting { get; set; }

        /// <summary>アクションプライオリティ情報</summary>
        public ReceiveMsgGetFixedInfoItemModel ActionPriority { get; set; }

        /// <summary>カラー反射率情報</summary>
        public ReceiveMsgGetFixedInfoItemModel ColorReflectance { get; set; }
    }
}
