using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>デバイス登録情報取得(応答)</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgGetDeviceRegisterInfoCnvModel
    {
        /// <summary>デバイス登録情報一覧</summary>
        public List<ReceiveMsgGetDeviceRegisterInfoDeviceRegisterInfoModel> DeviceRegisterInfos { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
