using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ情報取得(色分解順序)応答の装置タグ</summary>
    public class ReceiveMsgGetColorCollectionOrderDeviceModel
    {
        /// <summary>色分解順序リスト</summary>
        public List<MsgTagColorCollectionOrderModel> ColorCollectionOrders { get; set; }
    }
}
