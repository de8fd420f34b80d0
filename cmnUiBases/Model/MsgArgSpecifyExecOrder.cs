using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.Model
{
    /// <summary>指定実行順の引数</summary>
    public class MsgArgSpecifyExecOrder
    {
        /// <summary>実行順に並べた固有ジョブID</summary>
        public List<string> UniqueJobIds { get; set; }
    }
}
