namespace cmnUiBases.Model
{
    /// <summary>デバイス制御要求引数</summary>
    public class MsgArgRequestDeviceControl
    {
        /// <summary>ヒータ設定</summary>
        public MsgArgReqDevCtrlAtHeater HeaterSetting { get; set; }

        /// <summary>ピンチローラ圧力設定</summary>
        public MsgArgReqDevCtrlAtPinchRoller PinchRollerSetting { get; set; }
    }
}
