using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>実行結果取得(送信データ)</summary>
    public class SendMsgGetExecResultCnvModel
    {
        /// <summary>一意ジョブID一覧</summary>
        public List<MsgTagJobModel> UniqueJobIds { get; set; } = new List<MsgTagJobModel>();
    }
}
