namespace cmnDataClassBases.Model
{
    /// <summary>UV照射情報</summary>
    public class UvIrradiationModel
    {

    }
}
