namespace cmnDataClassBases.Model
{
    /// <summary>装置セットアップ情報</summary>
    public class DeviceSetupModel
    {
        /// <summary>装置名</summary>
        public string DeviceName { get; set; }
    }
}
