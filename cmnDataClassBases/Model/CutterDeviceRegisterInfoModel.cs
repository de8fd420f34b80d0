namespace cmnDataClassBases.Model
{
    /// <summary>カッターデバイス登録情報</summary>
    public class CutterDeviceRegisterInfoModel
    {
        /// <summary>モデル情報ID</summary>
        public string ModelInfoId { get; set; }

        /// <summary>バージョン</summary>
        public string Version { get; set; }

        /// <summary>モデルサイズ</summary>
        public ModelSizeModel ModelSize { get; set; }

        /// <summary>カッター装置ID</summary>
        public string DeviceId { get; set; }
    }
}
