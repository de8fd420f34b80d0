using System.Collections.Generic;

namespace cmnDataClassBases.Model
{
    /// <summary>キャリブレーション情報</summary>
    public class CalibrationDataModel
    {
        /// <summary>デバイス毎のキャリブレーション一覧</summary>
        public List<CalibrationDeviceModel> CalibrationDeviceDatas { get; set; } = new List<CalibrationDeviceModel>();
    }
}
