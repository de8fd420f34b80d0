using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>条件設定要求(多面付印刷サイズ) 送信変換モデル</summary>
    public class SendMsgSaveMultipleMediaPrintSizeCnvModel
    {
        /// <summary>パラメータ種別</summary>
        public SendMsgSaveMultipleMediaPrintSizeParameterTypeModel ParameterType { get; set; } = new SendMsgSaveMultipleMediaPrintSizeParameterTypeModel();

        /// <summary>多面付印刷サイズタグ</summary>
        public SendMsgSaveMultipleMediaPrintSizeMultipleMediaSizeParamModel MultipleMediaSizeParam { get; set; } = new SendMsgSaveMultipleMediaPrintSizeMultipleMediaSizeParamModel();
    }
}
