namespace cmnUiBases.MsgModel
{
    /// <summary>スペシャル版下生成の濃度</summary>
    public class SendMsgCreateSpecialPlateDensityModel
    {
        /// <summary>RLカラーコード</summary>
        public string RLColorCode { get; set; }

        /// <summary>濃度</summary>
        public string Density { get; set; }
    }
}
