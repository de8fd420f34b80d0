using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ情報取得(軸線一覧)送信データ</summary>
    public class SendMsgGetCalibrationCnvModel
    {
        /// <summary>取得方法ID</summary>
        public string Acquisition { get; set; }

        /// <summary>パラメータタイプタグ</summary>
        public MsgTagParameterTypeModel ParameterType { get; set; } = new MsgTagParameterTypeModel();

        /// <summary>装置名</summary>
        public string DeviceName { get; set; }

        /// <summary>デバイスプロファイルリスト</summary>
        public List<MsgTagCalibrationModel> DeviceProfiles { get; set; }
    }
}
