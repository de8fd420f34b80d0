using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>Variable印刷タグ</summary>
    public class SendMsgSaveVariableDataPrintingVariableDataPrintingModel
    {
        /// <summary>ジョブID</summary>
        public string JobId { get; set; }

        /// <summary>データファイルパス</summary>
        public string DataFilePath { get; set; }

        /// <summary>フォルダ削除</summary>
        public string DelFolder { get; set; }

        /// <summary>Variable印刷データ</summary>
        public SendMsgSaveVariableDataPrintingVariableDataModel VariableData { get; set; } = new SendMsgSaveVariableDataPrintingVariableDataModel();
    }
}
