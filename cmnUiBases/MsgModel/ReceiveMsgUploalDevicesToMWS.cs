using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>MWSデバイス情報応答(6111)(Data部)</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgUploalDevicesToMWS
    {
        /// <summary>デバイス一覧</summary>
        public List<MsgTagReceiveMsgDevices> Devices { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
