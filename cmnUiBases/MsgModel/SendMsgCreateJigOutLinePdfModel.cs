namespace cmnUiBases.MsgModel
{
    /// <summary>治具外形PDF情報</summary>
    public class SendMsgCreateJigOutLinePdfModel
    {
        /// <summary>JIGパラメータ</summary>
        public string JigParam { get; set; }
    }
}
