using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>ホットフォルダープリンター登録受信変換モデル</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgCreateHotFolderPrinterCnvModel
    {
        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }
    }
}
