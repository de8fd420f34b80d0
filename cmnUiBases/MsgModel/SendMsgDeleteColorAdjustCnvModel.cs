using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>JDF情報削除要求(色調整) 送信変換モデル</summary>
    public class SendMsgDeleteColorAdjustCnvModel
    {
        /// <summary>パラメータ種別</summary>
        public SendMsgDeleteColorAdjustParameterTypeModel ParameterType { get; set; } = new SendMsgDeleteColorAdjustParameterTypeModel();

        /// <summary>装置名</summary>
        public string DeviceName { get; set; }

        /// <summary>インクセットコード</summary>
        public string InkSetCode { get; set; }

        /// <summary>調色順設定番号(SC)</summary>
        public int SpecialSetCode { get; set; }

        /// <summary>プロファイル名</summary>
        public string ProfileName { get; set; }

        /// <summary>色調整タグ</summary>
        public SendMsgDeleteColorAdjustColorAdjustModel ColorAdjust { get; set; } = new SendMsgDeleteColorAdjustColorAdjustModel();

        /// <summary>ジョブ</summary>
        public List<MsgTagJobModel> Jobs { get; set; } = new List<MsgTagJobModel>();
    }
}
