using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブキュー開始送信変換モデル</summary>
    public class SendMsgStartJobQueueCnvModel
    {
        /// <summary>対象デバイス</summary>
        public List<MsgTagStartJobQueueModel> Device { get; set; } = new List<MsgTagStartJobQueueModel>();

        /// <summary>対象カッターデバイス</summary>
        public List<MsgTagStartJobQueueCutterDeviceModel> CutterDevice { get; set; } = new List<MsgTagStartJobQueueCutterDeviceModel>();
    }
}
