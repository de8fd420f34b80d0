using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>条件設定要求(装置調整) 送信変換モデル</summary>
    public class SendMsgSaveDeviceAdjustCnvModel
    {
        /// <summary>パラメータ種別</summary>
        public SendMsgSaveDeviceAdjustParameterTypeModel ParameterType { get; set; } = new SendMsgSaveDeviceAdjustParameterTypeModel();

        /// <summary>装置名</summary>
        public string DeviceName { get; set; }

        /// <summary>装置調整タグ</summary>
        public SendMsgSaveDeviceAdjustDeviceAdjustModel DeviceAdjust { get; set; } = new SendMsgSaveDeviceAdjustDeviceAdjustModel();
    }
}
