using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>条件設定要求</summary>
    public class SendMsgSaveJobConditionModel
    {
        /// <summary>対象パラメータ</summary>
        public TargetParameterModel Target { get; set; }
    }
}
