namespace cmnDataClassBases.Model
{
    /// <summary>UI用UV照射情報</summary>
    public class UvIrradiationForUiModel
    {

    }
}
