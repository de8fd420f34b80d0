using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>JDF情報削除要求(装置調整) 送信変換モデル</summary>
    public class SendMsgDeleteDeviceAdjustCnvModel
    {
        /// <summary>パラメータ種別</summary>
        public SendMsgDeleteDeviceAdjustParameterTypeModel ParameterType { get; set; } = new SendMsgDeleteDeviceAdjustParameterTypeModel();

        /// <summary>装置名</summary>
        public string DeviceName { get; set; }

        /// <summary>装置調整タグ</summary>
        public SendMsgDeleteDeviceAdjustDeviceAdjustModel DeviceAdjust { get; set; } = new SendMsgDeleteDeviceAdjustDeviceAdjustModel();

        /// <summary>ジョブ</summary>
        public List<MsgTagJobModel> Jobs { get; set; } = new List<MsgTagJobModel>();
    }
}
