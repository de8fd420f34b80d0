namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブキュー開始の対象カッターデバイスタグ</summary>
    public class MsgTagStartJobQueueCutterDeviceModel
    {
        /// <summary>デバイス名</summary>
        public string DeviceName { get; set; }

        /// <summary>カッターデバイス名</summary>
        public string CutterDeviceName { get; set; }
    }
}
