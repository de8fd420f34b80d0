using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>ホットフォルダジョブ作成通知応答(Data部)</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgCreateHotFolderJobCnvModel
    {
        /// <summary>一意ジョブIDタグ</summary>
        public ReceiveMsgCreateHotFolderJobUniqueJobIdModel UniqueJobId { get; set; }

        /// <summary>装置名</summary>
        public string DeviceName { get; set; }

        /// <summary>作成されたジョブ一覧</summary>
        public List<ReceiveMsgCreateHotFolderJobJobCnvModel> Jobs { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
