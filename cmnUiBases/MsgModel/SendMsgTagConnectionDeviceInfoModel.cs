namespace cmnUiBases.MsgModel
{
    /// <summary>接続機器情報取得の条件タグ</summary>
    public class SendMsgTagConnectionDeviceInfoModel
    {
        /// <summary>応答データ形式ID</summary>
        public string ResFormat { get; set; }

        /// <summary>アドレス</summary>
        public string Address { get; set; }

        /// <summary>インターフェースID</summary>
        public string Interface { get; set; }
    }
}
