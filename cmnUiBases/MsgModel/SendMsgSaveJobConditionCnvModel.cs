using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>条件設定要求(ジョブ) 送信変換モデル</summary>
    public class SendMsgSaveJobConditionCnvModel
    {
        /// <summary>パラメータ種別</summary>
        public SendMsgSaveJobConditionParameterTypeModel ParameterType { get; set; } = new SendMsgSaveJobConditionParameterTypeModel();

        /// <summary>再合成禁止</summary>
        public string IsBanRecompoite { get; set; }

        /// <summary>ジョブ</summary>
        public List<MsgTagJobModel> Jobs { get; set; } = new List<MsgTagJobModel>();
    }
}
