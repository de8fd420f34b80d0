using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ情報取得(機補正)応答の装置タグ</summary>
    public class ReceiveMsgGetDeviceAdjustDeviceModel
    {
        /// <summary>機補正リスト</summary>
        public List<MsgTagDeviceAdjustModel> DeviceAdjusts { get; set; }
    }
}
