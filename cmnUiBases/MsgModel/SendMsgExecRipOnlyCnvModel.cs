using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>RIP実行(RIPのみ)送信データ</summary>
    public class SendMsgExecRipOnlyCnvModel
    {
        /// <summary>RIPモード</summary>
        public int RipMode { get; set; }

        /// <summary>ジョブ一覧</summary>
        public List<MsgTagJobModel> Jobs { get; set; }
    }
}
