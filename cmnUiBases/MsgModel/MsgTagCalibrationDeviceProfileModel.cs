using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>キャリブレーションのデバイスプロファイルタグ</summary>
    public class MsgTagCalibrationDeviceProfileModel
    {
        /// <summary>デバイスプロファイル名</summary>
        public string DeviceProfileName { get; set; }

        /// <summary>キャリブレーション詳細一覧</summary>
        public List<MsgTagCalibrationDetailModel> CalibrationDetails { get; set; }
    }
}
