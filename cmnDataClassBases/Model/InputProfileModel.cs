namespace cmnDataClassBases.Model
{
    /// <summary>入力プロファイル</summary>
    public class InputProfileModel
    {

    }
}
