namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ合成解除(送信データ)</summary>
    public class SendMsgReleaseJobCompositeModel
    {
        /// <summary>ジョブ</summary>
        public MsgTagJobModel Job { get; set; }
    }
}
