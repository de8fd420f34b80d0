namespace cmnDataClassBases.Model
{
    /// <summary>デバイスプロファイル</summary>
    public class DeviceProfileModel
    {

    }
}
