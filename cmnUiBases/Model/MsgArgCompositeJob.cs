namespace cmnUiBases.Model
{
    /// <summary>ジョブ合成の引数の合成ジョブ</summary>
    public class MsgArgCompositeJob
    {
        /// <summary>ジョブID</summary>
        public string JobId { get; set; }

        /// <summary>ミラー</summary>
        public string Mirror { get; set; }

        /// <summary>引き戻し</summary>
        public string PullBack { get; set; }
    }
}
