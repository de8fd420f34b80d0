using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>条件設定要求(カラーコレクション順) 送信変換モデル</summary>
    public class SendMsgSaveColorCollectionOrderCnvModel
    {
        /// <summary>パラメータ種別</summary>
        public SendMsgSaveColorCollectionOrderParameterTypeModel ParameterType { get; set; } = new SendMsgSaveColorCollectionOrderParameterTypeModel();

        /// <summary>装置名</summary>
        public string DeviceName { get; set; }

        /// <summary>インクセットコード</summary>
        public string InkSetCode { get; set; }

        /// <summary>調色順設定番号(SC)</summary>
        public int SpecialSetCode { get; set; }

        /// <summary>カラーコレクション順タグ</summary>
        public SendMsgSaveColorCollectionOrderColorCollectionOrderModel ColorCollectionOrder { get; set; } = new SendMsgSaveColorCollectionOrderColorCollectionOrderModel();
    }
}
