using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnDataClassBases.Model
{
    /// <summary>デバイス登録情報</summary>
    public class DeviceRegisterInfoModel
    {
        /// <summary>デバイス名</summary>
        public string DeviceName { get; set; }

        /// <summary>デバイス番号</summary>
        public string DeviceNo { get; set; }

        /// <summary>モデル情報ID</summary>
        public string ModelInfoId { get; set; }

        /// <summary>バージョン</summary>
        public string Version { get; set; }

        /// <summary>内部テーブル情報</summary>
        public DeviceRegisterInfoInternalModel Internal { get; set; }

        /// <summary>カッターデバイス登録情報</summary>
        public CutterDeviceRegisterInfoModel CutterDeviceRegisterInfo { get; set; }

        /// <summary>インクセットリスト</summary>
        public List<InkSetModel> InkSets { get; set; }
    }
}
