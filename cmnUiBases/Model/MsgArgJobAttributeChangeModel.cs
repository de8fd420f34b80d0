using System.Collections.Generic;
using cmnDataClassBases.Const;
using cmnUiBases.MsgModel;

namespace cmnUiBases.Model
{
    /// <summary>ジョブ属性変更の引数</summary>
    public class MsgArgJobAttributeChangeModel
    {
        /// <summary>ジョブID</summary>
        public string JobID { get; set; }

        /// <summary>ジョブ種類</summary>
        public JobClassConst.JobClass JobClass { get; set; }

        /// <summary>送り番号</summary>
        public int? FeedNo { get; set; }

        /// <summary>UV情報</summary>
        public MsgArgJobAttributeChangeUvInfoModel UvInfo { get; set; }

        /// <summary>テクスチャメーカー設定</summary>
        public MsgArgJobAttributeChangeTextureMakerModel TextureMaker { get; set; }

        /// <summary>モノカラー置換元色</summary>
        public string MonoSrcColor { get; set; }

        /// <summary>モノカラー置換インクコード一覧</summary>
        public List<int> MonoInkCodes { get; set; }

        /// <summary>特色カラーコード</summary>
        public string SpecialColor { get; set; }

        /// <summary>特色構成濃度</summary>
        public string Densities { get; set; }
    }
}
