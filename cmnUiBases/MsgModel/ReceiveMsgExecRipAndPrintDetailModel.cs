using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>実行(RIP及び印刷)受信のユニークジョブ</summary>
    public class ReceiveMsgExecRipAndPrintDetailModel
    {
        /// <summary>ユニークジョブID</summary>
        public string Id { get; set; }

        /// <summary>ジョブ一覧</summary>
        public List<MsgTagJobModel> Jobs { get; set; }
    }
}
