namespace cmnDataClassBases.Model
{
    /// <summary>メディア情報</summary>
    public class MediaMaterialModel
    {

    }
}
