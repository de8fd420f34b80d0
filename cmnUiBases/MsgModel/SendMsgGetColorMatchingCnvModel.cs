using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ情報取得(カラーマッチング一覧)送信データ</summary>
    public class SendMsgGetColorMatchingCnvModel
    {
        /// <summary>取得方法ID</summary>
        public string Acquisition { get; set; }

        /// <summary>パラメータタイプタグ</summary>
        public MsgTagParameterTypeModel ParameterType { get; set; } = new MsgTagParameterTypeModel();

        /// <summary>装置名</summary>
        public string DeviceName { get; set; }

        /// <summary>カラーマッチングリスト</summary>
        public List<MsgTagColorMatchingModel> ColorMatchings { get; set; }
    }
}
