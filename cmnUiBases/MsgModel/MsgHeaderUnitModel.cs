namespace cmnUiBases.MsgModel
{
    /// <summary>メッセージヘッダのユニット情報</summary>
    public class MsgHeaderUnitModel
    {
        /// <summary>IPアドレス</summary>
        public string Ip { get; set; }

        /// <summary>ポート番号</summary>
        public int Port { get; set; }

        /// <summary>ユニットID</summary>
        public string UnitId { get; set; }
    }
}
