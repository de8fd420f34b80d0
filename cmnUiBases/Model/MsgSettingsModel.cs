namespace cmnUiBases.Model
{
    /// <summary>メッセージ通信設定</summary>
    public class MsgSettingsModel
    {
        /// <summary>送信リトライ回数</summary>
        public int RetryCnt { get; set; }

        /// <summary>送信タイムアウト時間[ms]</summary>
        public int TimeOut { get; set; }

        /// <summary>処理状態の更新間隔[ms]</summary>
        public int ProcessingStateRenewTime { get; set; }
    }
}
