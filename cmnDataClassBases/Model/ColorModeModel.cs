namespace cmnDataClassBases.Model
{
    /// <summary>カラーモード情報</summary>
    public class ColorModeModel
    {

    }
}
