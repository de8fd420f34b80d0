using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>実行(RIPのみ)受信のユニークジョブ</summary>
    public class ReceiveMsgExecRipOnlyDetailModel
    {
        /// <summary>ユニークジョブID</summary>
        public string Id { get; set; }

        /// <summary>ジョブ一覧</summary>
        public List<MsgTagJobModel> Jobs { get; set; }
    }
}
