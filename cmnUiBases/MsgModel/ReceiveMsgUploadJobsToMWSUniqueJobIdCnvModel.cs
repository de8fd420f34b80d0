using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>MWS登録情報出力応答の一意情報</summary>
    public class ReceiveMsgUploadJobsToMWSUniqueJobIdCnvModel
    {
        /// <summary>一意情報</summary>
        public string Id { get; set; }

        /// <summary>一意情報に紐づくジョブ</summary>
        public List<MsgTagJobModel> Jobs { get; set; }
    }
}
