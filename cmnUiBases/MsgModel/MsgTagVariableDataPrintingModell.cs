namespace cmnUiBases.MsgModel
{
    /// <summary>変動データ印刷データタグ</summary>
    public class MsgTagVariableDataPrintingModell
    {
        /// <summary>ジョブID</summary>
        public string JobId { get; set; }

        /// <summary>データファイルパス</summary>
        public string DataFilePath { get; set; }

        /// <summary>バリアブルデータ</summary>
        public MsgTagVariableDataPrintingVariableDataModel VariableData { get; set; }
    }
}
