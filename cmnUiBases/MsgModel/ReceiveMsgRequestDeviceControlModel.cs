using cmnUiBases.Const;

namespace cmnUiBases.MsgModel
{
    /// <summary>デバイス制御要求の結果</summary>
    public class ReceiveMsgRequestDeviceControlModel
    {
        /// <summary>ヒータ設定の結果</summary>
        public MessageConst.MessageResultKbn HeaterSetting { get; set; }

        /// <summary>ピンチローラ圧力設定の結果</summary>
        public MessageConst.MessageResultKbn PinchRollerSetting { get; set; }
    }
}
