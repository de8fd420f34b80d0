using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.Model
{
    /// <summary>バックアップの引数</summary>
    public class MsgArgBackupJob
    {
        /// <summary>バックアップファイル名</summary>
        public string BackupFile { get; set; }

        /// <summary>バックアップ後にジョブを削除する</summary>
        public string IsJobDelete { get; set; }
    }
}
