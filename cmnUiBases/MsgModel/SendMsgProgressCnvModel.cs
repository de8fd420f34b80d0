using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>進捗情報取得送信データ</summary>
    public class SendMsgProgressCnvModel
    {
        /// <summary>ユニークジョブリスト</summary>
        public List<MsgTagJobModel> UniqueJobs { get; set; }
    }
}
