using System.Collections.Generic;
using System.Xml.Serialization;
using cmnUiBases.Const;

namespace cmnUiBases.MsgModel
{
    /// <summary>条件設定要求(Variable印刷データ)のパラメータ種別タグ</summary>
    public class SendMsgSaveVariableDataPrintingParameterTypeModel
    {
        /// <summary>パラメータ種別ID</summary>
        public string Value { get; set; }

        /// <summary>データ形式ID</summary>
        public string DataFormat { get; set; }

        /// <summary>データ形式区分(DataFormatを読み書きする)</summary>
        [XmlIgnore]
        public MessageConst.MessageDataFormatKbn DataFormatKbn { get => MessageConst.GetMsgDataFormatKbn(DataFormat); set => DataFormat = MessageConst.Id(value); }
    }
}
