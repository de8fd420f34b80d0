using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>バリアブルテンプレート取得受信変換モデル</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgGetVariableTemplateModel
    {
        /// <summary>バリアブルテンプレート一覧</summary>
        public List<MsgTagVariableTemplateModel> VariablePrintings { get; set; }
    }
}
