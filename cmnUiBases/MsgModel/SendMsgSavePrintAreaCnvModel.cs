using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>条件設定要求(印刷領域) 送信変換モデル</summary>
    public class SendMsgSavePrintAreaCnvModel
    {
        /// <summary>パラメータ種別</summary>
        public SendMsgSavePrintAreaParameterTypeModel ParameterType { get; set; } = new SendMsgSavePrintAreaParameterTypeModel();

        /// <summary>装置名</summary>
        public string DeviceName { get; set; }

        /// <summary>印刷領域タグ</summary>
        public SendMsgSavePrintAreaPrintAreaModel PrintArea { get; set; } = new SendMsgSavePrintAreaPrintAreaModel();
    }
}
