namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブキュー停止解除の対象カッターデバイスタグ</summary>
    public class MsgTagCancelJobQueueCutterDeviceModel
    {
        /// <summary>デバイス名</summary>
        public string DeviceName { get; set; }

        /// <summary>カッターデバイス名</summary>
        public string CutterDeviceName { get; set; }
    }
}
