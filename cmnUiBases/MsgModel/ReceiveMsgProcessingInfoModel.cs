using System.Collections.Generic;
using System.Xml.Serialization;
using cmnUiBases.Const;

namespace cmnUiBases.MsgModel
{
    /// <summary>処理状態情報</summary>
    public class ReceiveMsgProcessingInfoModel
    {
        /// <summary>処理後のジョブ削除</summary>
        public string AfterJobDelete { get; set; }

        /// <summary>処理状態</summary>
        public MessageConst.ProcessingStateKbn ProcessingState { get; set; }

        /// <summary>処理ID</summary>
        public string UID { get; set; }
    }
}
