using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>MWSデバイス情報</summary>
    public class ReceiveMsgMWSDeviceModel
    {
        /// <summary>デバイス名毎の登録状態</summary>
        public Dictionary<string, string> registerStatus { get; set; }
    }
}
