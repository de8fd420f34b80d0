using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>デバイスプロファイル情報取得(応答)</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgGetDeviceProfileInfoCnvModel
    {
        /// <summary>デバイスプロファイル情報タグ</summary>
        public ReceiveMsgGetDeviceProfileInfoDeviceProfileInfoModel DeviceProfileInfo { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
