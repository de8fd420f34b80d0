namespace cmnDataClassBases.Model
{
    /// <summary>制限値情報</summary>
    public class LimitPropModel
    {

    }
}
