namespace cmnDataClassBases.Model
{
    /// <summary>RL機能情報</summary>
    public class RlFunctionModel
    {

    }
}
