using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>条件設定要求(カラーコレクション) 送信変換モデル</summary>
    public class SendMsgSaveColorCollectionCnvModel
    {
        /// <summary>パラメータ種別</summary>
        public SendMsgSaveColorCollectionParameterTypeModel ParameterType { get; set; } = new SendMsgSaveColorCollectionParameterTypeModel();

        /// <summary>装置名</summary>
        public string DeviceName { get; set; }

        /// <summary>インクセットコード</summary>
        public string InkSetCode { get; set; }

        /// <summary>調色順設定番号(SC)</summary>
        public int SpecialSetCode { get; set; }

        /// <summary>カラーコレクションタグ</summary>
        public SendMsgSaveColorCollectionColorCollectionModel ColorCollection { get; set; } = new SendMsgSaveColorCollectionColorCollectionModel();
    }
}
