using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>実行(RIP及び印刷)受信変換モデル</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgExecRipAndPrintCnvModel
    {
        /// <summary>ユニークジョブ一覧</summary>
        public List<ReceiveMsgExecRipAndPrintDetailModel> UniqueJobIds { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
