namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ作成の治具情報</summary>
    public class SendMsgCreateJobJigModel
    {
        /// <summary>治具パラメータ</summary>
        public string Jig { get; set; }
    }
}
