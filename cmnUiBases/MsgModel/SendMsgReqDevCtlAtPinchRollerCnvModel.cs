namespace cmnUiBases.MsgModel
{
    /// <summary>デバイス制御要求のピンチローラ圧力設定</summary>
    public class SendMsgReqDevCtlAtPinchRollerCnvModel
    {
        /// <summary>ピンチローラ圧力 印刷時モード</summary>
        public string PinchRollerPressurePrintMode { get; set; }

        /// <summary>ピンチローラ圧力 印刷時</summary>
        public string PinchRollerPressurePrint { get; set; }

        /// <summary>ピンチローラ圧力 カット時モード</summary>
        public string PinchRollerPressureCutMode { get; set; }

        /// <summary>ピンチローラ圧力 カット時(両端)</summary>
        public string PinchRollerPressureCutEnds { get; set; }

        /// <summary>ピンチローラ圧力 カット時(内側)</summary>
        public string PinchRollerPressureCutInner { get; set; }
    }
}
