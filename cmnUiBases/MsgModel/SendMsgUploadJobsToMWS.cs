using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>MWS登録情報出力(6103)送信(Data部)</summary>
    public class SendMsgUploadJobsToMWS
    {
        /// <summary>予測RIPを実行するか</summary>
        public bool ExecPredictRip { get; set; }

        /// <summary>デバイス名</summary>
        public string DeviceName { get; set; }

        /// <summary>ジョブ一覧</summary>
        public List<MsgTagJobModel> Jobs { get; set; } = new List<MsgTagJobModel>();
    }
}
