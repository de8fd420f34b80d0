namespace cmnUiBases.Model
{
    /// <summary>デバイス制御要求のピンチローラ圧力設定引数</summary>
    public class MsgArgReqDevCtrlAtPinchRoller
    {
        /// <summary>ピンチローラ圧力 印刷時モード(未設定はnull)</summary>
        public double? PinchRollerPressurePrintMode { get; set; }

        /// <summary>ピンチローラ圧力 印刷時(未設定はnull)</summary>
        public double? PinchRollerPressurePrint { get; set; }

        /// <summary>ピンチローラ圧力 カット時モード(未設定はnull)</summary>
        public double? PinchRollerPressureCutMode { get; set; }

        /// <summary>ピンチローラ圧力 カット時(両端)(未設定はnull)</summary>
        public double? PinchRollerPressureCutEnds { get; set; }

        /// <summary>ピンチローラ圧力 カット時(内側)(未設定はnull)</summary>
        public double? PinchRollerPressureCutInner { get; set; }
    }
}
