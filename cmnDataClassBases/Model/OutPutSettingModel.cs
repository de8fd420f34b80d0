namespace cmnDataClassBases.Model
{
    /// <summary>出力設定情報</summary>
    public class OutPutSettingModel
    {

    }
}
