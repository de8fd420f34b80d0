using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ情報取得(治具)応答データ</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgGetJigCnvModel
    {
        /// <summary>装置リスト</summary>
        public List<ReceiveMsgGetJigDeviceModel> Devices { get; set; }

        /// <summary>応答のエラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
