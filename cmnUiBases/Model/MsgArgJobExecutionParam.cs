using cmnUiBases.Const;

namespace cmnUiBases.Model
{
    /// <summary>ジョブ実行可否判定引数</summary>
    public class MsgArgJobExecutionParam
    {
        /// <summary>親メッセージ種別</summary>
        public MessageConst.MessageKbn ParentMessageKbn { get; set; }

        /// <summary>一意ジョブID</summary>
        public string UniqueJobID { get; set; }
    }
}
