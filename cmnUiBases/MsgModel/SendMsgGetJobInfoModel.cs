using System.Collections.Generic;
using cmnUiBases.Const;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ情報取得送信情報</summary>
    public class SendMsgGetJobInfoModel
    {
        /// <summary>パラメータタイプ</summary>
        public MessageConst.ParameterTypeKbn ParameterType { get; set; }

        /// <summary>取得方法</summary>
        public MessageConst.AcquisitionKbn Acquisition { get; set; }

        /// <summary>応答データ形式</summary>
        public MessageConst.MessageDataFormatKbn ResFormat { get; set; }

        /// <summary>装置名</summary>
        public string DeviceName { get; set; }

        /// <summary>ジョブIDリスト</summary>
        public List<string> JobIds { get; set; }

        /// <summary>ファイル名リスト</summary>
        public List<string> FileNames { get; set; }

        /// <summary>インクセットコード</summary>
        public string InkSetCode { get; set; }

        /// <summary>特色セットコード</summary>
        public int SpecialSetCode { get; set; }

        /// <summary>プロファイル名</summary>
        public string ProfileName { get; set; }

        /// <summary>プロファイル名リスト</summary>
        public List<string> ProfileNames { get; set; }

        /// <summary>色空間</summary>
        public int ColorSpace { get; set; }

        /// <summary>バリアブルテンプレート種別</summary>
        public MessageConst.VariableKbn VariableTemplateType { get; set; }
    }
}
