using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>実行(RIP後カット及び印刷)受信変換モデル</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgExecCutAfterRipPrintCnvModel
    {
        /// <summary>ユニークジョブ一覧</summary>
        public List<ReceiveMsgExecCutAfterRipPrintDetailModel> UniqueJobIds { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
