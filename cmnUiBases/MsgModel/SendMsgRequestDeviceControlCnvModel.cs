namespace cmnUiBases.MsgModel
{
    /// <summary>デバイス制御要求通知(7101)送信(Data部)</summary>
    public class SendMsgRequestDeviceControlCnvModel
    {
        /// <summary>デバイス名</summary>
        public string DeviceName { get; set; }

        /// <summary>ヒータ設定</summary>
        public SendMsgReqDevCtlAtHeaterCnvModel HeaterSetting { get; set; }

        /// <summary>ピンチローラ圧力設定</summary>
        public SendMsgReqDevCtlAtPinchRollerCnvModel PinchRollerSetting { get; set; }
    }
}
