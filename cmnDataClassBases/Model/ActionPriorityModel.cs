namespace cmnDataClassBases.Model
{
    /// <summary>アクションプライオリティ情報</summary>
    public class ActionPriorityModel
    {

    }
}
