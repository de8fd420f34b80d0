using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ情報取得(原稿補正)応答データ</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgGetColorAdjustCnvModel
    {
        /// <summary>プロファイルリスト</summary>
        public List<ReceiveMsgGetColorAdjustProfileModel> Profiles { get; set; }

        /// <summary>応答のエラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
