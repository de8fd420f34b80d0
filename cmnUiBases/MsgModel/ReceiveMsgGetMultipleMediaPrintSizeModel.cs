using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>複数メディアサイズ取得受信変換モデル</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgGetMultipleMediaPrintSizeModel
    {
        /// <summary>複数メディアサイズ一覧</summary>
        public List<MsgTagMultipleMediaSizeParamModel> MultipleMediaSizeParams { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
