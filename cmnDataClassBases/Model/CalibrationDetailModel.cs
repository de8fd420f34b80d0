namespace cmnDataClassBases.Model
{
    /// <summary>キャリブレーション詳細</summary>
    public class CalibrationDetailModel
    {
        /// <summary>基準番号</summary>
        public string StandardNo { get; set; }

        /// <summary>キャリブレーション番号</summary>
        public string CalibrationNo { get; set; }

        /// <summary>作成日時</summary>
        public string CreateDate { get; set; }

        /// <summary>説明</summary>
        public string Description { get; set; }
    }
}
