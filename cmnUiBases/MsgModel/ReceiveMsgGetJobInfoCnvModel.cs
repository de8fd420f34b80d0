using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ情報取得(ジョブ)応答データ</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgGetJobInfoCnvModel
    {
        /// <summary>ジョブリスト</summary>
        public List<MsgTagJobModel> Jobs { get; set; }

        /// <summary>応答のエラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
