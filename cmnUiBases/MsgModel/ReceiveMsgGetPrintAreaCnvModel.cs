using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ情報取得(印刷エリア)応答データ</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgGetPrintAreaCnvModel
    {
        /// <summary>装置リスト</summary>
        public List<ReceiveMsgGetPrintAreaDeviceModel> Devices { get; set; }

        /// <summary>応答のエラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
