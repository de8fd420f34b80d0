using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ情報取得(色分解順序)応答データ</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgGetColorCollectionOrderCnvModel
    {
        /// <summary>装置リスト</summary>
        public List<ReceiveMsgGetColorCollectionOrderDeviceModel> Devices { get; set; }

        /// <summary>応答のエラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
