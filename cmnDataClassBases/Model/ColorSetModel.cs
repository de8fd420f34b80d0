namespace cmnDataClassBases.Model
{
    /// <summary>カラーセット情報</summary>
    public class ColorSetModel
    {

    }
}
