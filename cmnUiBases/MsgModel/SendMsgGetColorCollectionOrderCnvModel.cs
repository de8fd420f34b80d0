namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ情報取得(カラーコレクション順序)送信データ</summary>
    public class SendMsgGetColorCollectionOrderCnvModel
    {
        /// <summary>取得方法ID</summary>
        public string Acquisition { get; set; }

        /// <summary>パラメータタイプタグ</summary>
        public MsgTagParameterTypeModel ParameterType { get; set; } = new MsgTagParameterTypeModel();

        /// <summary>装置名</summary>
        public string DeviceName { get; set; }

        /// <summary>インクセットコード</summary>
        public string InkSetCode { get; set; }

        /// <summary>特色セットコード</summary>
        public int SpecialSetCode { get; set; }
    }
}
