namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ作成送信データ</summary>
    public class SendMsgCreateJobCnvModel
    {
        /// <summary>装置名</summary>
        public string DeviceName { get; set; }

        /// <summary>お気に入り</summary>
        public SendMsgCreateJobFavoriteModel Favorite { get; set; }

        /// <summary>画像パス</summary>
        public SendMsgCreateJobImagePathModel ImagePath { get; set; }

        /// <summary>カット原点調整</summary>
        public SendMsgCreateJobCutOrgAdjustCnvModel CutOrgAdjust { get; set; }

        /// <summary>治具</summary>
        public SendMsgCreateJobJigCnvModel Jig { get; set; }

        /// <summary>カラーチャート</summary>
        public SendMsgCreateJobColorChartCnvModel ColorChart { get; set; }

        /// <summary>自動実行</summary>
        public SendMsgCreateJobAutoExecuteCnvModel AutoExecute { get; set; }
    }
}
