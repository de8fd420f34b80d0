namespace cmnDataClassBases.Model
{
    /// <summary>装置状態</summary>
    public class DeviceStatusModel
    {

    }
}
