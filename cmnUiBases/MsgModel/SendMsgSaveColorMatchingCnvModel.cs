using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>条件設定要求(デバイス色合わせ) 送信変換モデル</summary>
    public class SendMsgSaveColorMatchingCnvModel
    {
        /// <summary>パラメータ種別</summary>
        public SendMsgSaveColorMatchingParameterTypeModel ParameterType { get; set; } = new SendMsgSaveColorMatchingParameterTypeModel();

        /// <summary>装置名</summary>
        public string DeviceName { get; set; }

        /// <summary>デバイス色合わせタグ</summary>
        public SendMsgSaveColorMatchingColorMatchingModel ColorMatching { get; set; } = new SendMsgSaveColorMatchingColorMatchingModel();
    }
}
