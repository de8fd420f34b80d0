namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ作成の自動実行情報</summary>
    public class SendMsgCreateJobAutoExecuteModel
    {
        /// <summary>ジョブ削除</summary>
        public bool DelJob { get; set; }

        /// <summary>データファイルパス(印刷ジョブデータ)</summary>
        public string PrintPath { get; set; }

        /// <summary>データファイルパス(カットジョブデータ)</summary>
        public string CutPath { get; set; }
    }
}
