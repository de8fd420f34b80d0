using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ情報取得(機補正)応答データ</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgGetDeviceAdjustCnvModel
    {
        /// <summary>装置リスト</summary>
        public List<ReceiveMsgGetDeviceAdjustDeviceModel> Devices { get; set; }

        /// <summary>応答のエラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
