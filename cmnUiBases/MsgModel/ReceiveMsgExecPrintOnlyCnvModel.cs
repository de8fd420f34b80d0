using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>実行(印刷のみ)受信変換モデル</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgExecPrintOnlyCnvModel
    {
        /// <summary>ユニークジョブ一覧</summary>
        public List<ReceiveMsgExecPrintOnlyDetailModel> UniqueJobIds { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
