namespace cmnDataClassBases.Model
{
    /// <summary>特殊印刷情報</summary>
    public class SpecialPrintModel
    {

    }
}
