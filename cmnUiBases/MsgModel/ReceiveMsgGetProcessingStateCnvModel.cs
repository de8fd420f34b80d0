using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>処理状態取得通知応答(Data部)</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgGetProcessingStateCnvModel
    {
        /// <summary>一意ID</summary>
        public string UID { get; set; }

        /// <summary>処理状態(ProcessingStateKbnの値)</summary>
        public int ProcessingState { get; set; }

        /// <summary>配置結果(ArrangementResultKbnの値)</summary>
        public int ArrangementResult { get; set; }

        /// <summary>グルーピング結果(GroupingResultKbnの値)</summary>
        public int GroupingResult { get; set; }

        /// <summary>ジョブ一覧</summary>
        public List<MsgTagJobModel> Jobs { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
