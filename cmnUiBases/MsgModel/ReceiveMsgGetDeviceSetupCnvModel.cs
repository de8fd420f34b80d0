using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>装置セットアップ情報取得応答(Data部)</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgGetDeviceSetupCnvModel
    {
        /// <summary>装置セットアップタグ一覧</summary>
        public List<MsgTagDeviceSetupModel> DeviceSetups { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
