namespace cmnDataClassBases.Model
{
    /// <summary>ハーフトーン情報</summary>
    public class HalfToneModel
    {

    }
}
