using System.Collections.Generic;
using System.Xml.Serialization;
using cmnDataClassBases.Model;
using cmnUiBases.Const;

namespace cmnUiBases.Model
{
    /// <summary>JDF情報削除の引数</summary>
    public class MsgArgDeleteParam
    {
        /// <summary>削除ジョブID一覧</summary>
        public List<string> DeleteJobIds { get; set; }

        /// <summary>削除ファイル名</summary>
        public string DeleteFileName { get; set; }

        /// <summary>編集中のジョブID</summary>
        public string EditingJobId { get; set; }

        /// <summary>インクセットコード</summary>
        public string InkSetCode { get; set; }

        /// <summary>調色順設定番号(SC)</summary>
        public int SpecialSetCode { get; set; }

        /// <summary>プロファイル名</summary>
        public string ProfileName { get; set; }

        /// <summary>カラーコレクション</summary>
        public ColorCollectionModel ColorCollection { get; set; }

        /// <summary>カラーチャート</summary>
        public ColorChartModel ColorChart { get; set; }

        /// <summary>Variableテンプレート種別</summary>
        public MessageConst.VariableKbn VariableTemplateType { get; set; }

        /// <summary>お気に入り情報</summary>
        public FavoriteModel favorite { get; set; }
    }
}
