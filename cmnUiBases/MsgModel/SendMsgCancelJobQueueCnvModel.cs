using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブキュー停止解除送信変換モデル</summary>
    public class SendMsgCancelJobQueueCnvModel
    {
        /// <summary>対象デバイス</summary>
        public List<MsgTagCancelJobQueueModel> Device { get; set; } = new List<MsgTagCancelJobQueueModel>();

        /// <summary>対象カッターデバイス</summary>
        public List<MsgTagCancelJobQueueCutterDeviceModel> CutterDevice { get; set; } = new List<MsgTagCancelJobQueueCutterDeviceModel>();
    }
}
