using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.Model
{
    /// <summary>リストアの引数</summary>
    public class MsgArgRestoreJob
    {
        /// <summary>バックアップファイル一覧</summary>
        public List<string> BackupFiles { get; set; }
    }
}
