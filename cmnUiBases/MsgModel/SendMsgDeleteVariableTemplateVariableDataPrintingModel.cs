using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>Variableテンプレートタグ</summary>
    public class SendMsgDeleteVariableTemplateVariableDataPrintingModel
    {
        /// <summary>テンプレート名</summary>
        public string TemplateName { get; set; }
    }
}
