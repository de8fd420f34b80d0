using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>カラーチャートタグ</summary>
    public class SendMsgDeleteColorChartColorChartModel
    {
        /// <summary>ファイル名</summary>
        public string FileName { get; set; }
    }
}
