using System.Collections.Generic;
using cmnDataClassBases.Model;

namespace cmnUiBases.MsgModel
{
    /// <summary>モデル情報取得応答の内部テーブル情報</summary>
    public class ReceiveMsgGetModelInfoInternalModel
    {
        /// <summary>交換色コード</summary>
        public MsgTagCdataBase ExchangeColorCode { get; set; }

        /// <summary>印刷条件</summary>
        public MsgTagCdataBase PrintCondition { get; set; }

        /// <summary>デバイス機能</summary>
        public MsgTagCdataBase DeviceFunction { get; set; }

        /// <summary>RL機能</summary>
        public MsgTagCdataBase RlFunction { get; set; }

        /// <summary>UI用UV照射</summary>
        public MsgTagCdataBase UvIrradiationForUi { get; set; }

        /// <summary>カラー動作既定値</summary>
        public MsgTagCdataBase ColorActionDefault { get; set; }

        /// <summary>色置換動作リスト</summary>
        public List<ReceiveMsgGetModelInfoColorReplaceActionModel> ColorReplaceActions { get; set; }

        /// <summary>ジョブ合成リスト</summary>
        public List<ReceiveMsgGetModelInfoJobCompositeModel> JobComposites { get; set; }
    }
}
