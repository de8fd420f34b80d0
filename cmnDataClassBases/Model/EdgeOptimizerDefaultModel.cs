namespace cmnDataClassBases.Model
{
    /// <summary>エッジオプティマイザ既定値</summary>
    public class EdgeOptimizerDefaultModel
    {

    }
}
