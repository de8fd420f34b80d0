using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnDataClassBases.Model
{
    /// <summary>色分解順序ファイルのルート</summary>
    public class ColorCollectionOrderRootModel
    {
        /// <summary>色分解順序リスト</summary>
        public List<ColorCollectionOrderModel> ColorCollectionOrders { get; set; }
    }
}
