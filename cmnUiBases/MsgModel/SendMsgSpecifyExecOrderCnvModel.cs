using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>指定実行順要求 送信変換モデル</summary>
    public class SendMsgSpecifyExecOrderCnvModel
    {
        /// <summary>装置</summary>
        public List<MsgTagSpecifyExecOrderDeviceCnvModel> Devices { get; set; }
    }
}
