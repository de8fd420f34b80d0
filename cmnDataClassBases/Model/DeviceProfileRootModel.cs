using System.Collections.Generic;

namespace cmnDataClassBases.Model
{
    /// <summary>デバイスプロファイル一覧(XMLのルート)</summary>
    public class DeviceProfileRootModel
    {
        /// <summary>デバイスプロファイル一覧</summary>
        public List<DeviceProfileModel> DeviceProfiles { get; set; }
    }
}
