namespace cmnDataClassBases.Model
{
    /// <summary>デバイス機能情報</summary>
    public class DeviceFunctionModel
    {

    }
}
