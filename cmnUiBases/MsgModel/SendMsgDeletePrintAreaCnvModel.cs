using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>JDF情報削除要求(印刷領域) 送信変換モデル</summary>
    public class SendMsgDeletePrintAreaCnvModel
    {
        /// <summary>パラメータ種別</summary>
        public SendMsgDeletePrintAreaParameterTypeModel ParameterType { get; set; } = new SendMsgDeletePrintAreaParameterTypeModel();

        /// <summary>装置名</summary>
        public string DeviceName { get; set; }

        /// <summary>印刷領域タグ</summary>
        public SendMsgDeletePrintAreaPrintAreaModel PrintArea { get; set; } = new SendMsgDeletePrintAreaPrintAreaModel();

        /// <summary>ジョブ</summary>
        public MsgTagJobModel Job { get; set; } = new MsgTagJobModel();
    }
}
