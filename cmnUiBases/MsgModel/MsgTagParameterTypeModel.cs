namespace cmnUiBases.MsgModel
{
    /// <summary>パラメータタイプタグ</summary>
    public class MsgTagParameterTypeModel
    {
        /// <summary>応答データ形式ID</summary>
        public string ResFormat { get; set; }

        /// <summary>パラメータタイプID</summary>
        public string Value { get; set; }
    }
}
