using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ情報取得(機補正ファイル一覧)送信データ</summary>
    public class SendMsgGetDeviceAdjustCnvModel
    {
        /// <summary>取得方法ID</summary>
        public string Acquisition { get; set; }

        /// <summary>パラメータタイプタグ</summary>
        public MsgTagParameterTypeModel ParameterType { get; set; } = new MsgTagParameterTypeModel();

        /// <summary>装置名</summary>
        public string DeviceName { get; set; }

        /// <summary>機補正リスト</summary>
        public List<MsgTagDeviceAdjustModel> DeviceAdjusts { get; set; }
    }
}
