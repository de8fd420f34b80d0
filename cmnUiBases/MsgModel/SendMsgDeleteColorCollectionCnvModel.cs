using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>JDF情報削除要求(カラーコレクション) 送信変換モデル</summary>
    public class SendMsgDeleteColorCollectionCnvModel
    {
        /// <summary>パラメータ種別</summary>
        public SendMsgDeleteColorCollectionParameterTypeModel ParameterType { get; set; } = new SendMsgDeleteColorCollectionParameterTypeModel();

        /// <summary>装置名</summary>
        public string DeviceName { get; set; }

        /// <summary>インクセットコード</summary>
        public string InkSetCode { get; set; }

        /// <summary>調色順設定番号(SC)</summary>
        public int SpecialSetCode { get; set; }

        /// <summary>カラーコレクションタグ</summary>
        public SendMsgDeleteColorCollectionColorCollectionModel ColorCollection { get; set; } = new SendMsgDeleteColorCollectionColorCollectionModel();
    }
}
