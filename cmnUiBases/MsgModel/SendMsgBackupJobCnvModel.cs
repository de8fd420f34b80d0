using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブバックアップ送信データ</summary>
    public class SendMsgBackupJobCnvModel
    {
        /// <summary>バックアップ後のジョブ削除</summary>
        public string JobDelete { get; set; }

        /// <summary>バックアップファイル名</summary>
        public string BackupFile { get; set; }

        /// <summary>ジョブ</summary>
        public List<MsgTagJobModel> Jobs { get; set; } = new List<MsgTagJobModel>();
    }
}
