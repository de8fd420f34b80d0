namespace cmnDataClassBases.Model
{
    /// <summary>カットエリア情報</summary>
    public class CutAreaModel
    {

    }
}
