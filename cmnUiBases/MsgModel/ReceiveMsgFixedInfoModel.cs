using System.Collections.Generic;
using cmnDataClassBases.Model;

namespace cmnUiBases.MsgModel
{
    /// <summary>固定情報取得の結果(メモリ上のモデル)</summary>
    public class ReceiveMsgFixedInfoModel
    {
        /// <summary>カラー情報</summary>
        public List<ColorInfoModel> ColorInfos { get; set; }

        /// <summary>カラーモード情報</summary>
        public List<ColorModeModel> ColorModes { get; set; }

        /// <summary>カラーセット情報</summary>
        public List<ColorSetModel> ColorSets { get; set; }

        /// <summary>カラーセットカラー情報</summary>
        public List<ColorSetUseColorModel> ColorSetUseColors { get; set; }

        /// <summary>ドットタイプ情報</summary>
        public List<DotTypeModel> DotTypes { get; set; }

        /// <summary>ハーフトーン情報</summary>
        public List<HalfToneModel> HalfTones { get; set; }

        /// <summary>バリエーション情報</summary>
        public List<InkVariationModel> InkVariations { get; set; }

        /// <summary>メディアグループ情報</summary>
        public List<MediaGroupModel> MediaGroups { get; set; }

        /// <summary>メディア情報</summary>
        public List<MediaMaterialModel> MediaMaterials { get; set; }

        /// <summary>出力設定情報</summary>
        public List<OutPutSettingModel> OutPutSettings { get; set; }

        /// <summary>アクションプライオリティ情報</summary>
        public List<ActionPriorityModel> ActionPriorities { get; set; }

        /// <summary>カラー反射率情報</summary>
        public ColorReflectanceModel ColorReflectance { get; set; }
    }
}
