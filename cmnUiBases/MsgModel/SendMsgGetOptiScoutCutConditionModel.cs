using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ情報取得(OptiScout抜き一覧)送信データ</summary>
    public class SendMsgGetOptiScoutCutConditionModel
    {
        /// <summary>取得方法ID</summary>
        public string Acquisition { get; set; }

        /// <summary>パラメータタイプタグ</summary>
        public MsgTagParameterTypeModel ParameterType { get; set; } = new MsgTagParameterTypeModel();

        /// <summary>OptiScout抜き条件リスト</summary>
        public List<MsgTagOptiScoutCutConditionModel> OptiScoutCutConditions { get; set; }
    }
}
