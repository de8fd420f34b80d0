using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ情報取得(変動データ印刷テンプレート一覧)送信データ</summary>
    public class SendMsgGetVariableTemplategCnvModel
    {
        /// <summary>取得方法ID</summary>
        public string Acquisition { get; set; }

        /// <summary>パラメータタイプタグ</summary>
        public MsgTagParameterTypeModel ParameterType { get; set; } = new MsgTagParameterTypeModel();

        /// <summary>バリアブルテンプレート種別ID</summary>
        public string VariableTemplateType { get; set; }

        /// <summary>テンプレートリスト</summary>
        public List<MsgTagVariableTemplateModel> VariableTemplates { get; set; }
    }
}
