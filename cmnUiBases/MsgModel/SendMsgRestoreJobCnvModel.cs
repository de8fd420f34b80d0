using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>リストア要求 送信変換モデル</summary>
    public class SendMsgRestoreJobCnvModel
    {
        /// <summary>装置名</summary>
        public string DeviceName { get; set; }

        /// <summary>バックアップファイル一覧</summary>
        public List<string> BackUpFiles { get; set; }
    }
}
