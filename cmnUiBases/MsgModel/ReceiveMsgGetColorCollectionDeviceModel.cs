using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ情報取得(色分解)応答の装置タグ</summary>
    public class ReceiveMsgGetColorCollectionDeviceModel
    {
        /// <summary>色分解リスト</summary>
        public List<MsgTagColorCollectionModel> ColorCollections { get; set; }
    }
}
