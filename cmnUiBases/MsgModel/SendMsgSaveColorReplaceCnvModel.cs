using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>条件設定要求(色置き換え) 送信変換モデル</summary>
    public class SendMsgSaveColorReplaceCnvModel
    {
        /// <summary>パラメータ種別</summary>
        public SendMsgSaveColorReplaceParameterTypeModel ParameterType { get; set; } = new SendMsgSaveColorReplaceParameterTypeModel();

        /// <summary>色置き換えタグ</summary>
        public SendMsgSaveColorReplaceColorReplaceModel ColorReplace { get; set; } = new SendMsgSaveColorReplaceColorReplaceModel();
    }
}
