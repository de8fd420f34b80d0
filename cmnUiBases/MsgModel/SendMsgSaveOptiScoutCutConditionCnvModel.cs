using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>条件設定要求(解像度統一機能位置調整) 送信変換モデル</summary>
    public class SendMsgSaveOptiScoutCutConditionCnvModel
    {
        /// <summary>パラメータ種別</summary>
        public SendMsgSaveOptiScoutCutConditionParameterTypeModel ParameterType { get; set; } = new SendMsgSaveOptiScoutCutConditionParameterTypeModel();

        /// <summary>解像度統一機能位置調整タグ</summary>
        public SendMsgSaveOptiScoutCutConditionOptiScoutCutConditionModel OptiScoutCutCondition { get; set; } = new SendMsgSaveOptiScoutCutConditionOptiScoutCutConditionModel();
    }
}
