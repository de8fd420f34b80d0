using cmnUiBases.Const;

namespace cmnUiBases.Model
{
    /// <summary>ユニット情報</summary>
    public class UnitInfoModel
    {
        /// <summary>IPアドレス</summary>
        public string IpAddress { get; set; }

        /// <summary>ポート番号</summary>
        public int PortNo { get; set; }

        /// <summary>ユニット番号</summary>
        public string UnitPartsNo { get; set; }

        /// <summary>メッセージのデータ形式</summary>
        public MessageConst.MessageDataFormatKbn MsgDataFormat { get; set; }
    }
}
