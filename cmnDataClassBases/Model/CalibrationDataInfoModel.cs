using System.Collections.Generic;

namespace cmnDataClassBases.Model
{
    /// <summary>デバイスプロファイル毎のキャリブレーション</summary>
    public class CalibrationDataInfoModel
    {
        /// <summary>デバイスプロファイル名</summary>
        public string DeviceProfileName { get; set; }

        /// <summary>キャリブレーション詳細一覧</summary>
        public List<CalibrationDetailModel> CalibrationDetails { get; set; } = new List<CalibrationDetailModel>();
    }
}
