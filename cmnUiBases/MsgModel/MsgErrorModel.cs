using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>メッセージのエラー情報</summary>
    public class MsgErrorModel
    {
        /// <summary>エラーID</summary>
        public string Id { get; set; }

        /// <summary>エラーコード</summary>
        public string ErrorCd { get; set; }

        /// <summary>詳細</summary>
        public string Detail { get; set; }

        /// <summary>付加情報</summary>
        public List<string> AddInfos { get; set; }
    }
}
