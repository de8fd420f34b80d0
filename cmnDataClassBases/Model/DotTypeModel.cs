namespace cmnDataClassBases.Model
{
    /// <summary>ドットタイプ情報</summary>
    public class DotTypeModel
    {

    }
}
