namespace cmnDataClassBases.Model
{
    /// <summary>バリエーション情報</summary>
    public class InkVariationModel
    {

    }
}
