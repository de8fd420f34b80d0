namespace cmnDataClassBases.Model
{
    /// <summary>デバイス登録情報の内部テーブル情報</summary>
    public class DeviceRegisterInfoInternalModel
    {
        /// <summary>内部テーブルコード</summary>
        public string Code { get; set; }
    }
}
