namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ作成送信データの自動実行タグ</summary>
    public class SendMsgCreateJobAutoExecuteCnvModel
    {
        /// <summary>ジョブ削除有無</summary>
        public bool DelJob { get; set; }

        /// <summary>印刷ジョブデータファイルパス</summary>
        public string PrintPath { get; set; }

        /// <summary>カットジョブデータファイルパス</summary>
        public string CutPath { get; set; }
    }
}
