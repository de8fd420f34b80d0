using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>カラーマッチング取得受信のデバイス</summary>
    public class ReceiveMsgGetColorMatchingDevicesModel
    {
        /// <summary>デバイス名</summary>
        public string DeviceName { get; set; }

        /// <summary>カラーマッチング一覧</summary>
        public List<MsgTagColorMatchingModel> ColorMatchings { get; set; }
    }
}
