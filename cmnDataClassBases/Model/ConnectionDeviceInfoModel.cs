using System.Collections.Generic;

namespace cmnDataClassBases.Model
{
    /// <summary>接続機器情報</summary>
    public class ConnectionDeviceInfoModel
    {
        /// <summary>接続機器一覧</summary>
        public List<ConnectionDeviceModel> Devices { get; set; }

        /// <summary>接続カッター機器一覧</summary>
        public List<ConnectionCutterDeviceModel> CutDevices { get; set; }
    }
}
