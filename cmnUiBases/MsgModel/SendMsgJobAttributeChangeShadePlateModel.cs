using cmnDataClassBases.Const;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ属性変更送信モデル(シェードプレート)</summary>
    public class SendMsgJobAttributeChangeShadePlateModel
    {
        /// <summary>ジョブ種類</summary>
        public JobClassConst.JobClass JobClass { get; set; }

        /// <summary>対象ジョブ</summary>
        public MsgTagJobModel Job { get; set; }

        /// <summary>送り番号</summary>
        public int FeedNo { get; set; }
    }
}
