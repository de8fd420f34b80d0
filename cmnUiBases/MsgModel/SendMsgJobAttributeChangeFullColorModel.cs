using cmnDataClassBases.Const;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ属性変更送信モデル(フルカラー)</summary>
    public class SendMsgJobAttributeChangeFullColorModel
    {
        /// <summary>ジョブ種類</summary>
        public JobClassConst.JobClass JobClass { get; set; }

        /// <summary>対象ジョブ</summary>
        public MsgTagJobModel Job { get; set; }

        /// <summary>変更内容</summary>
        public ContentsOfChangeFullColorModel ContentsOfChange { get; set; }
    }
}
