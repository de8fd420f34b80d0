using cmnDataClassBases.Model;
using cmnUiBases.Const;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ作成送信情報</summary>
    public class SendMsgCreateJobModel
    {
        /// <summary>よく使う名称</summary>
        public string FavoriteName { get; set; }

        /// <summary>画像ファイルパス</summary>
        public string ImageValue { get; set; }

        /// <summary>カットオリジン調整情報</summary>
        public SendMsgCreateJobCutOrgAdjustModel CutOrgAdjust { get; set; }

        /// <summary>治具情報</summary>
        public SendMsgCreateJobJigModel Jig { get; set; }

        /// <summary>カラーチャート情報</summary>
        public SendMsgCreateJobColorChartModel ColorChart { get; set; }

        /// <summary>自動実行情報</summary>
        public SendMsgCreateJobAutoExecuteModel AutoExecute { get; set; }

        /// <summary>画像のデータ形式</summary>
        public MessageConst.MessageDataFormatKbn ImageDataFormat { get; set; }
    }
}
