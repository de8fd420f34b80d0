namespace cmnUiBases.Model
{
    /// <summary>デバイス制御要求のヒータ設定引数</summary>
    public class MsgArgReqDevCtrlAtHeater
    {
        /// <summary>ヒータ1(未設定はnull)</summary>
        public double? Haeter1 { get; set; }

        /// <summary>ヒータ2(未設定はnull)</summary>
        public double? Haeter2 { get; set; }

        /// <summary>ヒータ3(未設定はnull)</summary>
        public double? Haeter3 { get; set; }

        /// <summary>ヒータ4(未設定はnull)</summary>
        public double? Haeter4 { get; set; }

        /// <summary>ヒータ5(未設定はnull)</summary>
        public double? Haeter5 { get; set; }
    }
}
