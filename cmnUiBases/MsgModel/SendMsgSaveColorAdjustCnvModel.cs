using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>条件設定要求(色調整) 送信変換モデル</summary>
    public class SendMsgSaveColorAdjustCnvModel
    {
        /// <summary>パラメータ種別</summary>
        public SendMsgSaveColorAdjustParameterTypeModel ParameterType { get; set; } = new SendMsgSaveColorAdjustParameterTypeModel();

        /// <summary>装置名</summary>
        public string DeviceName { get; set; }

        /// <summary>インクセットコード</summary>
        public string InkSetCode { get; set; }

        /// <summary>調色順設定番号(SC)</summary>
        public int SpecialSetCode { get; set; }

        /// <summary>プロファイル名</summary>
        public string ProfileName { get; set; }

        /// <summary>色調整タグ</summary>
        public SendMsgSaveColorAdjustColorAdjustModel ColorAdjust { get; set; } = new SendMsgSaveColorAdjustColorAdjustModel();
    }
}
