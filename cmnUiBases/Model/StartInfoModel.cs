namespace cmnUiBases.Model
{
    /// <summary>アプリ起動時情報(ユニットの接続先と通信設定)</summary>
    public class StartInfoModel
    {
        /// <summary>UIユニット</summary>
        public UnitInfoModel UnitUi { get; set; } = new UnitInfoModel();

        /// <summary>ユニットコントローラー</summary>
        public UnitInfoModel UnitCtrl { get; set; } = new UnitInfoModel();

        /// <summary>UI設定</summary>
        public UiConfigModel UiConfig { get; set; } = new UiConfigModel();
    }
}
