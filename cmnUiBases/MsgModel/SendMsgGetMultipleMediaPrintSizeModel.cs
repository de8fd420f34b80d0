using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ情報取得(複数サイズメディアの印刷情報一覧)送信データ</summary>
    public class SendMsgGetMultipleMediaPrintSizeModel
    {
        /// <summary>取得方法ID</summary>
        public string Acquisition { get; set; }

        /// <summary>パラメータタイプタグ</summary>
        public MsgTagParameterTypeModel ParameterType { get; set; } = new MsgTagParameterTypeModel();

        /// <summary>装置名</summary>
        public string DeviceName { get; set; }

        /// <summary>複数サイズメディアリスト</summary>
        public List<MsgTagMultipleMediaSizeParamModel> MultipleMediaSizeParamModels { get; set; }
    }
}
