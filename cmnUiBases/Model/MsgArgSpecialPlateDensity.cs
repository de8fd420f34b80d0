namespace cmnUiBases.Model
{
    /// <summary>スペシャル版下生成の引数の濃度</summary>
    public class MsgArgSpecialPlateDensity
    {
        /// <summary>RLカラーコード</summary>
        public string RLColorCode { get; set; }

        /// <summary>濃度</summary>
        public string Density { get; set; }
    }
}
