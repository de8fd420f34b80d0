namespace cmnUiBases.MsgModel
{
    /// <summary>接続機器情報取得送信変換モデル</summary>
    public class SendMsgGetConnectionDeviceInfoCnvModel
    {
        /// <summary>接続機器情報取得条件</summary>
        public SendMsgTagConnectionDeviceInfoModel ConnectionDeviceInfo { get; set; }
    }
}
