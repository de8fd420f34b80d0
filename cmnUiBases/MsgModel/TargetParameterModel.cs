using System.Collections.Generic;
using System.Xml.Serialization;
using cmnDataClassBases.Model;
using cmnUiBases.Const;

namespace cmnUiBases.MsgModel
{
    /// <summary>処理対象パラメータ</summary>
    public class TargetParameterModel
    {
        /// <summary>パラメータ種別</summary>
        public MessageConst.ParameterTypeKbn ParameterType { get; set; }

        /// <summary>削除ファイル名</summary>
        public string DeleteFileName { get; set; }

        /// <summary>カラーチャート</summary>
        public ColorChartModel ColorChart { get; set; }

        /// <summary>ジョブパラメータ一覧</summary>
        public List<JobParameterModel> Jobs { get; set; }

        /// <summary>再合成禁止</summary>
        public string IsBanRecompoite { get; set; }

        /// <summary>印刷領域</summary>
        public PrintAreaModel PrintArea { get; set; }

        /// <summary>装置調整</summary>
        public DeviceAdjustModel DeviceAdjust { get; set; }

        /// <summary>治具</summary>
        public JigModel Jig { get; set; }

        /// <summary>インクセットコード</summary>
        public string InkSetCode { get; set; }

        /// <summary>調色順設定番号(SC)</summary>
        public int SpecialSetCode { get; set; }

        /// <summary>プロファイル名</summary>
        public string ProfileName { get; set; }

        /// <summary>色調整</summary>
        public ColorAdjustModel ColorAdjust { get; set; }

        /// <summary>カラーコレクション順</summary>
        public ColorCollectionOrderRootModel ColorCollectionOrder { get; set; }

        /// <summary>カラーコレクション</summary>
        public ColorCollectionModel ColorCollection { get; set; }

        /// <summary>ジョブID</summary>
        public string JobId { get; set; }

        /// <summary>色置き換え</summary>
        public ColorReplaceModel ColorReplace { get; set; }

        /// <summary>Variable印刷データ情報</summary>
        public VariableDataInfoModel VariableDataInfo { get; set; }

        /// <summary>Variableテンプレート種別</summary>
        public MessageConst.VariableKbn VariableTemplateType { get; set; }

        /// <summary>デバイス色合わせ</summary>
        public ColorMatchingModel ColorMatching { get; set; }

        /// <summary>解像度統一機能位置調整</summary>
        public OptiScoutCutConditionModel OptiScoutCutCondition { get; set; }

        /// <summary>多面付印刷サイズ</summary>
        public MultipleMediaSizeModel MultipleMediaSize { get; set; }

        /// <summary>削除ジョブID一覧</summary>
        public List<string> DeleteJobIds { get; set; }
    }
}
