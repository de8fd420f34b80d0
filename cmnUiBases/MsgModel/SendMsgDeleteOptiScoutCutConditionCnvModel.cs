using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>JDF情報削除要求(解像度統一機能位置調整) 送信変換モデル</summary>
    public class SendMsgDeleteOptiScoutCutConditionCnvModel
    {
        /// <summary>パラメータ種別</summary>
        public SendMsgDeleteOptiScoutCutConditionParameterTypeModel ParameterType { get; set; } = new SendMsgDeleteOptiScoutCutConditionParameterTypeModel();

        /// <summary>ジョブ</summary>
        public MsgTagJobModel Job { get; set; } = new MsgTagJobModel();

        /// <summary>解像度統一機能位置調整タグ</summary>
        public SendMsgDeleteOptiScoutCutConditionOptiScoutCutConditionModel OptiScoutCutCondition { get; set; } = new SendMsgDeleteOptiScoutCutConditionOptiScoutCutConditionModel();
    }
}
