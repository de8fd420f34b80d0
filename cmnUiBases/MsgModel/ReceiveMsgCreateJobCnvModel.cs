using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ作成応答データ</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgCreateJobCnvModel
    {
        /// <summary>ユニークジョブID</summary>
        public ReceiveMsgCreateJobUniqueJobIdModel UniqueJobId { get; set; }

        /// <summary>作成したジョブ</summary>
        public ReceiveMsgCreateJobJobModel Job { get; set; }

        /// <summary>応答のエラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
