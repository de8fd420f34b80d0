using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>MWS登録情報出力応答(6113)(Data部)</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgUploadJobsToMWS
    {
        /// <summary>処理対象が存在しなかったジョブ一覧</summary>
        public List<ReceiveMsgUploadJobsToMWSErrorJobCnvModel> ErrorJobs { get; set; }

        /// <summary>一意情報一覧</summary>
        public List<ReceiveMsgUploadJobsToMWSUniqueJobIdCnvModel> UniqueJobIds { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
