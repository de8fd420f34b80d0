namespace cmnDataClassBases.Model
{
    /// <summary>色分解順序</summary>
    public class ColorCollectionOrderModel
    {
        /// <summary>順序</summary>
        public int Order { get; set; }
    }
}
