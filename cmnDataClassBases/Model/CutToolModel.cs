namespace cmnDataClassBases.Model
{
    /// <summary>カットツール情報</summary>
    public class CutToolModel
    {

    }
}
