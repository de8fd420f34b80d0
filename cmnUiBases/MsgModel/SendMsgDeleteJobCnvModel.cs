using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>JDF情報削除要求(ジョブ) 送信変換モデル</summary>
    public class SendMsgDeleteJobCnvModel
    {
        /// <summary>パラメータ種別</summary>
        public SendMsgDeleteJobParameterTypeModel ParameterType { get; set; } = new SendMsgDeleteJobParameterTypeModel();

        /// <summary>ジョブ</summary>
        public List<MsgTagJobModel> Jobs { get; set; } = new List<MsgTagJobModel>();
    }
}
