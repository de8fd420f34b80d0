using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>JDF情報削除要求(デバイス色合わせ) 送信変換モデル</summary>
    public class SendMsgDeleteColorMatchingCnvModel
    {
        /// <summary>パラメータ種別</summary>
        public SendMsgDeleteColorMatchingParameterTypeModel ParameterType { get; set; } = new SendMsgDeleteColorMatchingParameterTypeModel();

        /// <summary>ジョブ</summary>
        public List<MsgTagJobModel> Jobs { get; set; } = new List<MsgTagJobModel>();

        /// <summary>装置名</summary>
        public string DeviceName { get; set; }

        /// <summary>デバイス色合わせタグ</summary>
        public SendMsgDeleteColorMatchingColorMatchingModel ColorMatching { get; set; } = new SendMsgDeleteColorMatchingColorMatchingModel();
    }
}
