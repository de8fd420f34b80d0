using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>条件設定要求(Variableテンプレート) 送信変換モデル</summary>
    public class SendMsgSaveVariableTemplateCnvModel
    {
        /// <summary>パラメータ種別</summary>
        public SendMsgSaveVariableTemplateParameterTypeModel ParameterType { get; set; } = new SendMsgSaveVariableTemplateParameterTypeModel();

        /// <summary>Variableテンプレート種別ID</summary>
        public string VariableTemplateType { get; set; }

        /// <summary>Variableテンプレートタグ</summary>
        public SendMsgSaveVariableTemplateVariableDataPrintingModel VariableDataPrinting { get; set; } = new SendMsgSaveVariableTemplateVariableDataPrintingModel();
    }
}
