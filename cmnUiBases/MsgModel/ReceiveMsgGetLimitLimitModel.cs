namespace cmnUiBases.MsgModel
{
    /// <summary>制限値取得応答の制限値情報タグ</summary>
    public class ReceiveMsgGetLimitLimitModel
    {
        /// <summary>制限値情報のXML文字列</summary>
        public string Value { get; set; }
    }
}
