namespace cmnUiBases.Model
{
    /// <summary>実行する親ジョブ</summary>
    public class ParentJobsModelModel
    {
        /// <summary>親ジョブID</summary>
        public string ParentJob { get; set; }

        /// <summary>印刷ファイル出力先</summary>
        public string PrintFileOutputDirectory { get; set; }

        /// <summary>カットファイル出力先</summary>
        public string CutFileOutputDirectory { get; set; }
    }
}
