namespace cmnDataClassBases.Model
{
    /// <summary>帳票(備考)固定情報</summary>
    public class RemarksFixedInfoModel
    {

    }
}
