namespace cmnDataClassBases.Model
{
    /// <summary>カラー動作既定値</summary>
    public class ColorActionDefaultModel
    {

    }
}
