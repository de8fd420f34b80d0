namespace cmnDataClassBases.Model
{
    /// <summary>特色ステージングヘッド使用情報</summary>
    public class UseSpecialColorStagaHeadModel
    {

    }
}
