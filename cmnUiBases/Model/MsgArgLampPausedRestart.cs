namespace cmnUiBases.Model
{
    /// <summary>一時停止ランプ再開引数</summary>
    public class MsgArgLampPausedRestart
    {
        /// <summary>確認ランプ表示位置</summary>
        public string DispCheckLamp { get; set; }
    }
}
