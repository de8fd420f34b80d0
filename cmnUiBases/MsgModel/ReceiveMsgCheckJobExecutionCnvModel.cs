using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ実行可否判定通知応答(Data部)</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgCheckJobExecutionCnvModel
    {
        /// <summary>一意ジョブ毎の実行可否</summary>
        public List<ReceiveMsgCheckJobExecutionExecuteUniqueJobIDCnvModel> ExecuteUniqueJobIDs { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
