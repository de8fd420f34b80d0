using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>MWS操作履歴出力(6101)送信(Data部)</summary>
    public class SendMsgUploadDevicesToMWS
    {
        /// <summary>デバイス一覧</summary>
        public List<MsgTagSendMsgDevices> Devices { get; set; } = new List<MsgTagSendMsgDevices>();
    }
}
