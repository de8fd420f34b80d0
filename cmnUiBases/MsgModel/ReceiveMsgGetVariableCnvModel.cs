using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>バリアブルデータ印刷取得受信変換モデル</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgGetVariableCnvModel
    {
        /// <summary>バリアブルデータ印刷一覧</summary>
        public List<MsgTagVariableDataPrintingModell> VariablePrintings { get; set; }
    }
}
