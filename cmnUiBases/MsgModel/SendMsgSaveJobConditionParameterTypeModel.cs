using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>条件設定要求(ジョブ)のパラメータ種別タグ</summary>
    public class SendMsgSaveJobConditionParameterTypeModel
    {
        /// <summary>パラメータ種別ID</summary>
        public string Value { get; set; }

        /// <summary>データ形式ID</summary>
        public string DataFormat { get; set; }

        /// <summary>応答形式ID</summary>
        public string ResFormat { get; set; }
    }
}
