namespace cmnUiBases.MsgModel
{
    /// <summary>軸線(デバイスプロファイル)タグ</summary>
    public class MsgTagCalibrationModel
    {
        /// <summary>デバイスプロファイル名</summary>
        public string DeviceProfileName { get; set; }
    }
}
