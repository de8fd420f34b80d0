using System.Collections.Generic;
using cmnUiBases.Model;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ合成の引数(メモリ上のモデル)</summary>
    public class SendMsgJobCompositeModel
    {
        /// <summary>合成ジョブ一覧</summary>
        public List<MsgArgCompositeJob> CompositeJobs { get; set; }

        /// <summary>合成種別</summary>
        public string CompositeType { get; set; }

        /// <summary>合成チェック</summary>
        public string CompositeCheck { get; set; }

        /// <summary>合成再印刷</summary>
        public string CompositeRePrint { get; set; }
    }
}
