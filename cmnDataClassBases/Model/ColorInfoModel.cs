namespace cmnDataClassBases.Model
{
    /// <summary>カラー情報</summary>
    public class ColorInfoModel
    {

    }
}
