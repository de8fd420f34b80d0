using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>JDF情報削除要求(治具) 送信変換モデル</summary>
    public class SendMsgDeleteJigCnvModel
    {
        /// <summary>パラメータ種別</summary>
        public SendMsgDeleteJigParameterTypeModel ParameterType { get; set; } = new SendMsgDeleteJigParameterTypeModel();

        /// <summary>装置名</summary>
        public string DeviceName { get; set; }

        /// <summary>治具タグ</summary>
        public SendMsgDeleteJigJigModel Jig { get; set; } = new SendMsgDeleteJigJigModel();

        /// <summary>ジョブ</summary>
        public MsgTagJobModel Job { get; set; } = new MsgTagJobModel();
    }
}
