using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ合成(送信データ)</summary>
    public class SendMsgJobCompositeCnvModel
    {
        /// <summary>合成種別</summary>
        public string CompositeType { get; set; }

        /// <summary>合成チェック</summary>
        public string CompositeCheck { get; set; }

        /// <summary>合成ジョブ一覧</summary>
        public List<SendMsgJobCompositeDetailModel> CompositeJobs { get; set; }

        /// <summary>合成再印刷</summary>
        public string CompositeRePrint { get; set; }
    }
}
