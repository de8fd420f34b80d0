using System.Collections.Generic;
using cmnUiBases.Const;

namespace cmnUiBases.Model
{
    /// <summary>ジョブ情報取得の引数</summary>
    public class MsgArgGetJobInfo
    {
        /// <summary>取得方法</summary>
        public MessageConst.AcquisitionKbn Acquisition { get; set; }

        /// <summary>ジョブIDリスト</summary>
        public List<string> JobIds { get; set; }

        /// <summary>ファイル名リスト</summary>
        public List<string> FileNames { get; set; }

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
