namespace cmnUiBases.Model
{
    /// <summary>ソリューション利用情報</summary>
    public class SolutionInfoModel
    {
        /// <summary>製品コード(ヘッダのAppId)</summary>
        public string ProductCode { get; set; }
    }
}
