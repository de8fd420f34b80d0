namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ作成送信データのお気に入りタグ</summary>
    public class SendMsgCreateJobFavoriteModel
    {
        /// <summary>お気に入り名</summary>
        public string Key { get; set; }
    }
}
