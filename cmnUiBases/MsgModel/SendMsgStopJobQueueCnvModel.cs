using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブキュー停止送信変換モデル</summary>
    public class SendMsgStopJobQueueCnvModel
    {
        /// <summary>対象デバイス</summary>
        public List<MsgTagStopJobQueueModel> Device { get; set; } = new List<MsgTagStopJobQueueModel>();

        /// <summary>対象カッターデバイス</summary>
        public List<MsgTagStopJobQueueCutterDeviceModel> CutterDevice { get; set; } = new List<MsgTagStopJobQueueCutterDeviceModel>();
    }
}
