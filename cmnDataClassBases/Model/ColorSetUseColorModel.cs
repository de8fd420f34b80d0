namespace cmnDataClassBases.Model
{
    /// <summary>カラーセットカラー情報</summary>
    public class ColorSetUseColorModel
    {

    }
}
