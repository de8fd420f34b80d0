namespace cmnDataClassBases.Model
{
    /// <summary>印刷条件</summary>
    public class PrintConditionModel
    {

    }
}
