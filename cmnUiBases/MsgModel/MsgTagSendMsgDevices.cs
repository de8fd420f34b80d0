namespace cmnUiBases.MsgModel
{
    /// <summary>MWS操作履歴出力送信のデバイスタグ</summary>
    public class MsgTagSendMsgDevices
    {
        /// <summary>デバイス名</summary>
        public string DeviceName { get; set; }
    }
}
