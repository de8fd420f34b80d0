using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ情報取得(印刷エリア一覧)送信データ</summary>
    public class SendMsgGetPrintAreaCnvModel
    {
        /// <summary>取得方法ID</summary>
        public string Acquisition { get; set; }

        /// <summary>パラメータタイプタグ</summary>
        public MsgTagParameterTypeModel ParameterType { get; set; } = new MsgTagParameterTypeModel();

        /// <summary>装置名</summary>
        public string DeviceName { get; set; }

        /// <summary>印刷エリアリスト</summary>
        public List<MsgTagPrintAreaModel> PrintAreas { get; set; }
    }
}
