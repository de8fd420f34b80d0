namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブキュー停止の対象カッターデバイスタグ</summary>
    public class MsgTagStopJobQueueCutterDeviceModel
    {
        /// <summary>デバイス名</summary>
        public string DeviceName { get; set; }

        /// <summary>カッターデバイス名</summary>
        public string CutterDeviceName { get; set; }
    }
}
