namespace cmnDataClassBases.Model
{
    /// <summary>接続機器</summary>
    public class ConnectionDeviceModel
    {

    }
}
