namespace cmnUiBases.MsgModel
{
    /// <summary>接続機器情報取得受信の接続機器情報タグ</summary>
    public class ReceiveMsgGetConnectionDeviceInfoConnectionDeviceInfoModel
    {
        /// <summary>接続機器情報(インラインXML)</summary>
        public string Value { get; set; }
    }
}
