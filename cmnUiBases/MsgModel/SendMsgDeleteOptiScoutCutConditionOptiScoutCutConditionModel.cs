using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.MsgModel
{
    /// <summary>解像度統一機能位置調整タグ</summary>
    public class SendMsgDeleteOptiScoutCutConditionOptiScoutCutConditionModel
    {
        /// <summary>ファイル名</summary>
        public string FileName { get; set; }
    }
}
