namespace cmnUiBases.MsgModel
{
    /// <summary>MWSデバイス情報応答のデバイスタグ</summary>
    public class MsgTagReceiveMsgDevices
    {
        /// <summary>デバイス名</summary>
        public string DeviceName { get; set; }

        /// <summary>登録状態</summary>
        public string registerStatus { get; set; }
    }
}
