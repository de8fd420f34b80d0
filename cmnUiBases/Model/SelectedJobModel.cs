namespace cmnUiBases.Model
{
    /// <summary>選択中のジョブ</summary>
    public class SelectedJobModel
    {
        /// <summary>ジョブID</summary>
        public string JobId { get; set; }
    }
}
