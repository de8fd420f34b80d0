using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ情報取得(色分解)応答データ</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgGetColorCollectionCnvModel
    {
        /// <summary>装置リスト</summary>
        public List<ReceiveMsgGetColorCollectionDeviceModel> Devices { get; set; }

        /// <summary>応答のエラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
