namespace cmnDataClassBases.Model
{
    /// <summary>カットデバイス機能情報</summary>
    public class CutDeviceFunctionModel
    {

    }
}
