namespace cmnUiBases.MsgModel
{
    /// <summary>カッター装置登録情報保存送信変換モデル</summary>
    public class SendMsgSaveCutterDeviceRegisterInfoCnvModel
    {
        /// <summary>デバイス名</summary>
        public string DeviceName { get; set; }

        /// <summary>カッター装置登録情報</summary>
        public MsgTagSaveDeviceRegisterInfoModel CutterDeviceRegisterInfo { get; set; }

        /// <summary>カッターインターフェース</summary>
        public int CutterInterFace { get; set; }

        /// <summary>サイズID</summary>
        public string SizeId { get; set; }
    }
}
