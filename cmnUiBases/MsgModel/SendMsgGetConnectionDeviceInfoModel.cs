using cmnDataClassBases.Const;

namespace cmnUiBases.MsgModel
{
    /// <summary>接続機器情報取得情報</summary>
    public class SendMsgGetConnectionDeviceInfoModel
    {
        /// <summary>アドレス</summary>
        public string Address { get; set; }

        /// <summary>インターフェース区分</summary>
        public OutPortConst.InterFaceKbn Interface { get; set; }
    }
}
