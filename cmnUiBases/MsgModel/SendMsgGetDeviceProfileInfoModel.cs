namespace cmnUiBases.MsgModel
{
    /// <summary>デバイスプロファイル情報取得の引数(メモリ上のモデル)</summary>
    public class SendMsgGetDeviceProfileInfoModel
    {
        /// <summary>モデル情報ID</summary>
        public string ModelInfoId { get; set; }

        /// <summary>内部コード</summary>
        public string InternalCode { get; set; }

        /// <summary>再作成</summary>
        public bool Refresh { get; set; }
    }
}
