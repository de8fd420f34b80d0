using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>PDF作成通知応答(Data部)</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgCreatePdfCnvModel
    {
        /// <summary>PDFファイルパス</summary>
        public string PdfPath { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
