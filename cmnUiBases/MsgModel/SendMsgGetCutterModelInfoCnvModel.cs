namespace cmnUiBases.MsgModel
{
    /// <summary>カッターモデル情報取得送信データ</summary>
    public class SendMsgGetCutterModelInfoCnvModel
    {
        /// <summary>カッターモデル情報タグ</summary>
        public SendMsgTagModelCutterInfoModel CutterModelInfo { get; set; }
    }
}
