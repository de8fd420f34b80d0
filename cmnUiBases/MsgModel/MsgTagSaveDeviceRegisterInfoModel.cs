namespace cmnUiBases.MsgModel
{
    /// <summary>装置登録情報保存の装置タグ</summary>
    public class MsgTagSaveDeviceRegisterInfoModel
    {
        /// <summary>応答データ形式ID</summary>
        public string ResFormat { get; set; }

        /// <summary>装置ID</summary>
        public string DeviceId { get; set; }
    }
}
