namespace cmnDataClassBases.Model
{
    /// <summary>カラー反射率情報</summary>
    public class ColorReflectanceModel
    {

    }
}
