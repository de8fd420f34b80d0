using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>指定実行順の装置タグ</summary>
    public class MsgTagSpecifyExecOrderDeviceCnvModel
    {
        /// <summary>装置名</summary>
        public string DeviceName { get; set; }

        /// <summary>実行順</summary>
        public List<MsgTagSpecifyExecOrderUniqJobIdCnvModel> order { get; set; }
    }
}
