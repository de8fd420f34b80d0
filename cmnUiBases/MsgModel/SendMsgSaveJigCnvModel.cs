using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>条件設定要求(治具) 送信変換モデル</summary>
    public class SendMsgSaveJigCnvModel
    {
        /// <summary>パラメータ種別</summary>
        public SendMsgSaveJigParameterTypeModel ParameterType { get; set; } = new SendMsgSaveJigParameterTypeModel();

        /// <summary>装置名</summary>
        public string DeviceName { get; set; }

        /// <summary>治具タグ</summary>
        public SendMsgSaveJigJigModel Jig { get; set; } = new SendMsgSaveJigJigModel();
    }
}
