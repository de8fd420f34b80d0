using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ削除送信情報</summary>
    public class SendMsgDeleteJobModel
    {
        /// <summary>削除対象</summary>
        public TargetParameterModel Target { get; set; }
    }
}
