using System.Xml.Serialization;
using cmnUiBases.Const;

namespace cmnUiBases.MsgModel
{
    /// <summary>メッセージヘッダ</summary>
    public class MsgHeaderModel
    {
        /// <summary>送信元</summary>
        public MsgHeaderUnitModel Src { get; set; }

        /// <summary>送信先</summary>
        public MsgHeaderUnitModel Dst { get; set; }

        /// <summary>アプリケーションID</summary>
        public string AppId { get; set; }

        /// <summary>処理プロセスID</summary>
        public string ProcId { get; set; }

        /// <summary>処理結果ID</summary>
        public string Result { get; set; }

        /// <summary>処理結果区分(Resultを読む)</summary>
        [XmlIgnore]
        public MessageConst.MessageResultKbn ResultKbn => MessageConst.GetMsgResultKbn(Result);
    }
}
