using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>実行結果取得(応答)</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgGetExecResultCnvModel
    {
        /// <summary>実行結果一覧</summary>
        public List<ReceiveMsgGetExecResultExecResultModel> ExecResults { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
