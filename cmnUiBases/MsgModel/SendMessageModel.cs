using System.Collections.Generic;
using System.Xml.Serialization;
using cmnDataClassBases.Model;
using cmnUiBases.Const;
using cmnUiBases.Model;

namespace cmnUiBases.MsgModel
{
    /// <summary>送信メッセージ情報</summary>
    public class SendMessageModel
    {
        /// <summary>メッセージ種別</summary>
        public MessageConst.MessageKbn MessageKbn { get; set; }

        /// <summary>親メッセージ種別</summary>
        public MessageConst.MessageKbn ParentMessageKbn { get; set; }

        /// <summary>デバイス名</summary>
        public string DeviceName { get; set; }

        /// <summary>カッターデバイス名</summary>
        public string CutterDeviceName { get; set; }

        /// <summary>ジョブIDリスト</summary>
        public List<string> JobIds { get; set; }

        /// <summary>装置を使用する要求か(使用しない要求の作成側がfalseにする)</summary>
        public bool UsingDevice { get; set; } = true;

        /// <summary>モデル情報取得情報</summary>
        public SendMsgGetModelInfoModel ModelInfo { get; set; }

        /// <summary>ジョブ作成情報</summary>
        public SendMsgCreateJobModel CreateJob { get; set; }

        /// <summary>ジョブ情報取得情報</summary>
        public SendMsgGetJobInfoModel GetJobInfo { get; set; }

        /// <summary>お気に入り情報保存情報</summary>
        public SendMsgSaveFavoriteInfoModel SaveFavoriteInfo { get; set; }

        /// <summary>RIP実行(RIPのみ)情報</summary>
        public SendMsgExecRipOnlyCnvModel RipOnly { get; set; }

        /// <summary>ジョブ削除情報</summary>
        public SendMsgDeleteJobModel DeleteJob { get; set; }

        /// <summary>ジョブバックアップ情報</summary>
        public SendMsgBackupJobCnvModel BackupJob { get; set; }

        /// <summary>ユニークジョブIDリスト</summary>
        public List<string> UniqueJobIds { get; set; } = new List<string>();

        /// <summary>実行(印刷のみ)</summary>
        public SendMsgExecPrintOnlyModel PrintOnly { get; set; }

        /// <summary>実行(カットのみ)</summary>
        public SendMsgExecCutOnlyModel CutOnly { get; set; }

        /// <summary>実行(RIP後印刷)</summary>
        public SendMsgExecPrintAfterRipModel PrintAfterRip { get; set; }

        /// <summary>実行(RIP及び印刷)</summary>
        public SendMsgExecRipAndPrintModel RipAndPrint { get; set; }

        /// <summary>実行(RIP後カット及び印刷)</summary>
        public SendMsgExecCutAfterRipPrintModel CutAfterRipPrint { get; set; }

        /// <summary>実行(印刷後カット)</summary>
        public SendMsgExecCutAfterPrintModel CutAfterPrint { get; set; }

        /// <summary>装置登録情報保存情報</summary>
        public SendMsgSaveDeviceRegisterInfoModel SaveDeviceRegisterInfo { get; set; }

        /// <summary>接続機器情報取得情報</summary>
        public SendMsgGetConnectionDeviceInfoModel ConnectionDeviceInfo { get; set; }

        /// <summary>ホットフォルダープリンター登録</summary>
        public SendMsgCreateHotFolderPrinterCnvModel CreateHotFolder { get; set; }

        /// <summary>ジョブ属性変更情報</summary>
        public MsgArgJobAttributeChangeModel JobAttributeChange { get; set; }

        /// <summary>条件設定要求</summary>
        public SendMsgSaveJobConditionModel SaveJob { get; set; }

        /// <summary>複製情報登録要求</summary>
        public SendMsgCopyJobModel CopyJob { get; set; }

        /// <summary>リストア要求</summary>
        public SendMsgRestoreJobCnvModel RestoreJob { get; set; }

        /// <summary>レスポンス形式</summary>
        public MessageConst.MessageDataFormatKbn ResFormatKbn { get; set; }

        /// <summary>ジョブID</summary>
        public string JobId { get; set; }

        /// <summary>ジョブ配置(解除)の引数</summary>
        public SendMsgJobArrangeModel JobArrange { get; set; }

        /// <summary>ジョブ合成の引数</summary>
        public SendMsgJobCompositeModel JobComposite { get; set; }

        /// <summary>デバイスプロファイル情報取得の引数</summary>
        public SendMsgGetDeviceProfileInfoModel DeviceProfileInfo { get; set; }

        /// <summary>ホットフォルダ削除の引数</summary>
        public SendMsgDelHotFolderPrinterCnvModel DelHotFolder { get; set; }

        /// <summary>入力プロファイル情報取得の引数</summary>
        public SendMsgGetInputProfileModel InputProfileinfo { get; set; }

        /// <summary>スペシャル版下生成の引数</summary>
        public SendMsgCreateSpecialPlateModel SpecialPlate { get; set; }

        /// <summary>装置名一覧</summary>
        public List<string> DeviceNames { get; set; }

        /// <summary>装置セットアップ情報登録データ</summary>
        public DeviceSetupModel SaveDeviceSetup { get; set; }

        /// <summary>お気に入り情報取得送信情報</summary>
        public SendMsgGetFavoriteInfoModel GetFavoriteInfo { get; set; }

        /// <summary>お気に入り情報削除情報</summary>
        public SendMsgDelFavoriteInfoModel DelFavoriteInfo { get; set; }

        /// <summary>環境情報設定通知の環境情報</summary>
        public EnvironmentModel SaveEnvironment { get; set; }

        /// <summary>処理状態取得の一意ID</summary>
        public string UID { get; set; }

        /// <summary>作業フォルダパス</summary>
        public string DstPath { get; set; }

        /// <summary>ホットフォルダジョブ作成通知の送信モデル</summary>
        public SendingMsgCreateHotFolderJobCnvModel CreateHotFolderJobModel { get; set; }

        /// <summary>PDF作成通知情報</summary>
        public SendMsgCreatePdfModel CreatePdf { get; set; }

        /// <summary>処理ジョブID(一意ジョブID)</summary>
        public string UniqueJobId { get; set; }

        /// <summary>デバイス制御要求通知(7101)</summary>
        public SendMsgRequestDeviceControlCnvModel RequestDeviceControl { get; set; }

        /// <summary>印刷ジョブ再開通知(7131)</summary>
        public SendMsgPrintJobResumeCnvModel PrintJobResume { get; set; }

        /// <summary>MWS登録情報出力(6103)</summary>
        public SendMsgUploadJobsToMWS UploadJobsToMWS { get; set; }

        /// <summary>ジョブグルーピング情報</summary>
        public SendMsgJobGroupingModel JobGrouping { get; set; }
    }
}
