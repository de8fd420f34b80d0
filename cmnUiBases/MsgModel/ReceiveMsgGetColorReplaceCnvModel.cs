using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ情報取得(色置換)応答データ</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgGetColorReplaceCnvModel
    {
        /// <summary>色置換リスト</summary>
        public List<MsgTagColorReplaceModel> ColorReplaces { get; set; }

        /// <summary>応答のエラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
