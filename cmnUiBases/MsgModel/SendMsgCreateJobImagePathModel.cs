namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ作成送信データの画像パスタグ</summary>
    public class SendMsgCreateJobImagePathModel
    {
        /// <summary>データ形式ID</summary>
        public string DataFormat { get; set; }

        /// <summary>画像の値(ファイルパス)</summary>
        public string Value { get; set; }
    }
}
