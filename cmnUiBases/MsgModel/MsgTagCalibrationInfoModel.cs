using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>キャリブレーションのデバイスタグ</summary>
    public class MsgTagCalibrationInfoModel
    {
        /// <summary>デバイス名</summary>
        public string DeviceName { get; set; }

        /// <summary>デバイスプロファイル一覧</summary>
        public List<MsgTagCalibrationDeviceProfileModel> CalibrationDeviceProfiles { get; set; }
    }
}
