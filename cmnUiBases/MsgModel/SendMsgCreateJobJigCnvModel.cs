namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ作成送信データの治具タグ</summary>
    public class SendMsgCreateJobJigCnvModel
    {
        /// <summary>治具</summary>
        public string Jig { get; set; }
    }
}
