using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ情報取得(変動データ印刷データ情報一覧)送信データ</summary>
    public class SendMsgGetVariableDataPrintingCnvModel
    {
        /// <summary>取得方法ID</summary>
        public string Acquisition { get; set; }

        /// <summary>パラメータタイプタグ</summary>
        public MsgTagParameterTypeModel ParameterType { get; set; } = new MsgTagParameterTypeModel();

        /// <summary>装置名</summary>
        public string DeviceName { get; set; }

        /// <summary>変動データ印刷リスト</summary>
        public List<MsgTagVariableDataPrintingModell> VariableDataPrintings { get; set; }
    }
}
