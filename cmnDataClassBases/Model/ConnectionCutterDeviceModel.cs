namespace cmnDataClassBases.Model
{
    /// <summary>接続カッター機器</summary>
    public class ConnectionCutterDeviceModel
    {

    }
}
