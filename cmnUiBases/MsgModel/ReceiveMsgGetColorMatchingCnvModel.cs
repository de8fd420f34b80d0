using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>カラーマッチング取得受信変換モデル</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgGetColorMatchingCnvModel
    {
        /// <summary>デバイス一覧</summary>
        public List<ReceiveMsgGetColorMatchingDevicesModel> Devices { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
