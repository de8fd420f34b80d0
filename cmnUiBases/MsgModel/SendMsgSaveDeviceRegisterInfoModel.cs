using cmnDataClassBases.Const;
using cmnUiBases.Const;

namespace cmnUiBases.MsgModel
{
    /// <summary>装置登録情報保存情報</summary>
    public class SendMsgSaveDeviceRegisterInfoModel
    {
        /// <summary>応答データ形式</summary>
        public MessageConst.MessageDataFormatKbn ResFormat { get; set; }

        /// <summary>装置ID</summary>
        public string DeviceId { get; set; }

        /// <summary>デバイス名</summary>
        public string DeviceName { get; set; }

        /// <summary>インターフェース区分</summary>
        public OutPortConst.InterFaceKbn InterFaceKbn { get; set; }

        /// <summary>カッター装置ID</summary>
        public string CutterDiviceId { get; set; }

        /// <summary>カッターインターフェース区分</summary>
        public OutPortConst.InterFaceKbn CutterInterFaceKbn { get; set; }

        /// <summary>カッターサイズID</summary>
        public string CutterSizeId { get; set; }
    }
}
