using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>キャリブレーション取得受信変換モデル</summary>
    [XmlRoot("Data")]
    public class ReceiveMsgGetCalibrationCnvModel
    {
        /// <summary>デバイス毎のキャリブレーション一覧</summary>
        public List<MsgTagCalibrationInfoModel> CalibrationDeviceDatas { get; set; }
    }
}
