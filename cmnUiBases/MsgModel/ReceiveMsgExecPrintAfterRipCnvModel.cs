using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>実行(RIP後印刷)受信変換モデル</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgExecPrintAfterRipCnvModel
    {
        /// <summary>ユニークジョブ一覧</summary>
        public List<ReceiveMsgExecPrintAfterRipDetailModel> UniqueJobIds { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
