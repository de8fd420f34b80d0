using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>条件設定要求(Variable印刷データ) 送信変換モデル</summary>
    public class SendMsgSaveVariableDataPrintingCnvModel
    {
        /// <summary>パラメータ種別</summary>
        public SendMsgSaveVariableDataPrintingParameterTypeModel ParameterType { get; set; } = new SendMsgSaveVariableDataPrintingParameterTypeModel();

        /// <summary>Variable印刷タグ</summary>
        public SendMsgSaveVariableDataPrintingVariableDataPrintingModel VariableDataPrinting { get; set; } = new SendMsgSaveVariableDataPrintingVariableDataPrintingModel();
    }
}
