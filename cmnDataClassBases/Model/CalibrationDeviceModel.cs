using System.Collections.Generic;

namespace cmnDataClassBases.Model
{
    /// <summary>デバイス毎のキャリブレーション</summary>
    public class CalibrationDeviceModel
    {
        /// <summary>デバイス名</summary>
        public string DeviceName { get; set; }

        /// <summary>デバイスプロファイル一覧</summary>
        public List<CalibrationDataInfoModel> CalibrationDeviceProfiles { get; set; } = new List<CalibrationDataInfoModel>();
    }
}
