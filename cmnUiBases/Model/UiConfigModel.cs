namespace cmnUiBases.Model
{
    /// <summary>UI設定</summary>
    public class UiConfigModel
    {
        /// <summary>メッセージ設定</summary>
        public MsgSettingsModel MsgSettings { get; set; } = new MsgSettingsModel();
    }
}
