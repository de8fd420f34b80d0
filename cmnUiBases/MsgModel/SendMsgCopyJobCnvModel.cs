using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>複製情報登録要求 送信変換モデル</summary>
    public class SendMsgCopyJobCnvModel
    {
        /// <summary>複製数</summary>
        public string NumCopy { get; set; }

        /// <summary>RIP済みデータも複製</summary>
        public string CopyRiped { get; set; }

        /// <summary>ジョブ</summary>
        public List<MsgTagJobModel> Jobs { get; set; } = new List<MsgTagJobModel>();
    }
}
