using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>グルーピング解除指示(6117)送信(Data部)</summary>
    public class SendMsgReleaseJobGroupingCnvModel
    {
        /// <summary>ジョブ一覧</summary>
        public List<MsgTagJobModel> Jobs { get; set; } = new List<MsgTagJobModel>();
    }
}
