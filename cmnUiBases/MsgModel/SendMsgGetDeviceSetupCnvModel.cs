using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>装置セットアップ情報取得送信(Data部)</summary>
    public class SendMsgGetDeviceSetupCnvModel
    {
        /// <summary>装置セットアップタグ一覧</summary>
        public List<MsgTagDeviceSetupModel> DeviceSetups { get; set; }
    }
}
