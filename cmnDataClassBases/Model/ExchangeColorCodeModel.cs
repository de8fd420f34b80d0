namespace cmnDataClassBases.Model
{
    /// <summary>交換色コード情報</summary>
    public class ExchangeColorCodeModel
    {

    }
}
