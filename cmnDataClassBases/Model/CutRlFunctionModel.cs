namespace cmnDataClassBases.Model
{
    /// <summary>カットRL機能情報</summary>
    public class CutRlFunctionModel
    {

    }
}
