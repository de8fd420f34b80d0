using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnDataClassBases.Model
{
    /// <summary>バリアブルデータ情報</summary>
    public class VariableDataInfoModel
    {
        /// <summary>データファイルパス</summary>
        public string DataFilePath { get; set; }

        /// <summary>ジョブID</summary>
        public string JobId { get; set; }

        /// <summary>フォルダ削除</summary>
        public string DelFolder { get; set; }

        /// <summary>テンプレート名</summary>
        public string VariableTemplate { get; set; }
    }
}
