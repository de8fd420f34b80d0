using cmnUiBases.Const;

namespace cmnUiBases.MsgModel
{
    /// <summary>モデル情報(カッター含む)取得送信情報</summary>
    public class SendMsgGetModelInfoModel
    {
        /// <summary>応答データ形式</summary>
        public MessageConst.MessageDataFormatKbn ResFormat { get; set; }

        /// <summary>モデル情報ID</summary>
        public string ModelInfoId { get; set; }

        /// <summary>バージョン</summary>
        public string Version { get; set; }

        /// <summary>内部テーブルコード</summary>
        public string InternalCode { get; set; }

        /// <summary>カッターモデル情報ID</summary>
        public string CuuterModelInfoId { get; set; }

        /// <summary>カッターバージョン</summary>
        public string CutterVersion { get; set; }

        /// <summary>サイズID</summary>
        public string SizeId { get; set; }
    }
}
