using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>JDF情報削除要求(Variableテンプレート) 送信変換モデル</summary>
    public class SendMsgDeleteVariableTemplateCnvModel
    {
        /// <summary>パラメータ種別</summary>
        public SendMsgDeleteVariableTemplateParameterTypeModel ParameterType { get; set; } = new SendMsgDeleteVariableTemplateParameterTypeModel();

        /// <summary>Variableテンプレート種別ID</summary>
        public string VariableTemplateType { get; set; }

        /// <summary>Variableテンプレートタグ</summary>
        public SendMsgDeleteVariableTemplateVariableDataPrintingModel VariableDataPrinting { get; set; } = new SendMsgDeleteVariableTemplateVariableDataPrintingModel();
    }
}
