/*
 * Sends one request to the RIP control unit and turns its reply into a ReceiveMessageModel.
 * SendToReceiveMessage drives the round trip: procMsgDetail builds the data part for the message
 * kind, CreateSendMsg wraps it in an XML envelope whose header names the UI and control units, and
 * SendMessage hands the text to a SendMsgHandle and returns its reply. AnalizeMessage then splits
 * the reply into header, error and raw data, and procMsgDetail parses the data part in the branch
 * for the same kind, so a send model's MessageKbn selects both a builder and a parser.
 * SendMessageTask runs one round trip on the thread pool. ProcessingStateTask repeats round trips
 * at a configured interval until the watched job reaches a terminal state or an error comes back.
 */
using cmnUiBases.Cls;
using cmnUiBases.Const;
using cmnUiBases.Model;
using cmnUiBases.MsgModel;
using cmnUiBases.Util;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace msgUiControl
{
    /// <summary>RIP1 UI メッセージ送受信クラス。</summary>
    public class ProcMessage
    {
        #region フィールド
        /// <summary>共通郡ログ出力ユーティリティーインスタンス。</summary>
        private LogUtil logUtil;

        /// <summary>送信メッセージの項目インスタンス。</summary>
        private Proc.ProcMsgDetail procMsgDetail;

        /// <summary>ジョブ系ユーティリティーインスタンス。</summary>
        private readonly JobUtil jobUtil = new JobUtil();

        /// <summary>XML変換クラス。</summary>
        private readonly XmlConvertCls xmlCls = new XmlConvertCls();
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="procMsgDetail">プロセスーのメッセージ</param>
        /// <param name="logUtil">ログ出力ユーティリティーインスタンス。</param>
        public ProcMessage(Proc.ProcMsgDetail procMsgDetail, LogUtil logUtil)
        {
            // Shared by every call. It builds each data part, parses each reply, and supplies
            // StartInfo (unit addresses, polling interval, connection settings) and SolutionInfo
            // (application ID for the header).
            this.procMsgDetail = procMsgDetail;
            // Used only by SendToReceiveMessage, for the send log line, the OK receive log line
            // and the error log line.
            this.logUtil = logUtil;
        }
        #endregion


        #region メッセージ送受信メソッド
        /// <summary>前面へのメッセージ送信を行う。</summary>
        /// <param name="sendModel"></param>
        /// <returns>SendMessageの戻りを</returns>
        public ReceiveMessageModel SendToReceiveMessage(SendMessageModel sendModel)
        {
            // Stays empty when the kind has no builder case below, and CreateSendMsg then sends
            // the envelope with its data element as serialized. Terminate, ForcedTerminate,
            // GetFixedInfoVersion and GetLimit have reply parsers further down but no builder
            // here, so they go out with this empty data part.
            string msgData = string.Empty;
            string msgSource;
            // msgSource holds the complete outgoing XML and msgResponse the raw reply text. Both
            // are assigned only after the data part has been built.
            string msgResponse;

            // データ送信
            string msgId = MessageConst.Id(sendModel.MessageKbn);

            // Chooses the data-part builder by kind. Each branch passes the whole send model to
            // the procMsgDetail builder for that kind and keeps the XML fragment it returns. The
            // kind checked here must match the parser chosen further down for the same request.
            switch (sendModel.MessageKbn)
            {

                /// モデル情報取得
                case MessageConst.MessageKbn.GetModelInfo:
                    // Model information requests also need sendModel.ModelInfo filled, because the
                    // matching reply parser reads InternalCode from it.
                    msgData = procMsgDetail.CreateDataTagGetModelInfo(sendModel);
                    break;
                /// カッターモデル情報取得
                case MessageConst.MessageKbn.GetCutterModelInfo:
                    msgData = procMsgDetail.CreateDataTagGetCutterModelInfo(sendModel);
                    break;
                /// CreateJob
                case MessageConst.MessageKbn.CreateJobFile:
                // The four CreateJob kinds share one builder, which still sees the exact kind
                // through sendModel.MessageKbn. msgId, taken before this switch, is likewise
                // derived from the exact kind.
                case MessageConst.MessageKbn.CreateJobFix:
                case MessageConst.MessageKbn.CreateJobData:
                case MessageConst.MessageKbn.CreateJobJdf:
                    msgData = procMsgDetail.CreateDataTagCreateJob(sendModel);
                    break;
                /// 進捗
                case MessageConst.MessageKbn.GetProgress:
                    msgData = procMsgDetail.CreateDataTagGetProgress(sendModel);
                    break;
                /// ジョブ情報取得
                case MessageConst.MessageKbn.GetJobInfo:
                    msgData = procMsgDetail.CreateDataTagGetJobInfo(sendModel);
                    break;
                /// ジョブ配置
                case MessageConst.MessageKbn.JobArrange:
                    msgData = procMsgDetail.CreateDataTagJobArrange(sendModel);
                    break;

                /// ジョブ配置　解除
                case MessageConst.MessageKbn.ReleaseJobArrange:
                    msgData = procMsgDetail.CreateDataTagReleaseJobArrange(sendModel);
                    break;

                /// RIP 実行（RIPのみ）
                case MessageConst.MessageKbn.ExecRipOnly:
                    msgData = procMsgDetail.CreateDataTagExecRipOnly(sendModel);
                    break;
                /// RIP 実行（印刷のみ）
                case MessageConst.MessageKbn.ExecPrintOnly:
                    msgData = procMsgDetail.CreateDataTagExecPrintOnly(sendModel);
                    break;
                /// RIP 実行（カットのみ）
                case MessageConst.MessageKbn.ExecCutOnly:
                    msgData = procMsgDetail.CreateDataTagExecCutOnly(sendModel);
                    break;
                /// RIP 実行(RIP＋印刷)
                case MessageConst.MessageKbn.ExecRipAndPrint:
                    msgData = procMsgDetail.CreateDataTagExecRipAndPrint(sendModel);
                    break;
                /// RIP 実行（RIP後印刷）
                case MessageConst.MessageKbn.ExecPrintAfterRip:
                    msgData = procMsgDetail.CreateDataTagExecPrintAfterRip(sendModel);
                    break;
                /// RIP 実行（RIP＋印刷後カット）
                case MessageConst.MessageKbn.ExecCutAfterRipPrint:
                    msgData = procMsgDetail.CreateDataTagExecCutAfterRipPrint(sendModel);
                    break;
                /// RIP 実行（印刷後カット）
                case MessageConst.MessageKbn.ExecCutAfterPrint:
                    msgData = procMsgDetail.CreateDataTagExecCutAfterPrint(sendModel);
                    break;

                /// ジョブキュー停止
                case MessageConst.MessageKbn.StopJobQueue:
                    msgData = procMsgDetail.CreateDataTagStopJobQueue(sendModel);
                    break;
                /// ジョブキュー再開
                case MessageConst.MessageKbn.StartJobQueue:
                    msgData = procMsgDetail.CreateDataTagStartJobQueue(sendModel);
                    break;
                /// ジョブキューキャンセル
                case MessageConst.MessageKbn.CancelJobQueue:
                    msgData = procMsgDetail.CreateDataTagCancelJobQueue(sendModel);
                    break;

                /// 接続機器情報取得
                case MessageConst.MessageKbn.GetConnectionDeviceInfo:
                    msgData = procMsgDetail.CreateDataTagGetConnectionDeviceInfo(sendModel);
                    break;

                /// デバイスの状態情報を取得。
                case MessageConst.MessageKbn.GetDeviceStatus:
                    msgData = procMsgDetail.CreateDataTagGetDeviceStatus(sendModel);
                    break;
                /// デバイスレジスト情報保存処理
                case MessageConst.MessageKbn.SaveDeviceRegisterInfo:
                    msgData = procMsgDetail.CreateDataTagSaveDeviceRegisterInfo(sendModel);
                    break;
                /// デバイスレジスト情報保存処理（カッター）
                case MessageConst.MessageKbn.SaveCutterDeviceRegisterInfo:
                    msgData = procMsgDetail.CreateDataTagSaveCutterDeviceRegisterInfo(sendModel);
                    break;
                /// デバイスレジスト情報削除処理
                case MessageConst.MessageKbn.DeleteDeviceRegisterInfo:
                    msgData = procMsgDetail.CreateDataTagDeleteDeviceRegisterInfo(sendModel);
                    break;
                /// ホットフォルダプリンター作成
                case MessageConst.MessageKbn.CreateHotFolderPrinter:
                    msgData = procMsgDetail.CreateDataTagCreateHotFolderPrinter(sendModel);
                    break;
                /// ジョブ属性変更
                case MessageConst.MessageKbn.JobAttributeChange:
                    msgData = procMsgDetail.CreateDataTagJobAttributeChange(sendModel);
                    break;
                /// ジョブ条件保存
                case MessageConst.MessageKbn.SaveJobCondition:
                    msgData = procMsgDetail.CreateDataTagSaveJobCondition(sendModel);
                    break;
                /// ジョブキュー削除
                case MessageConst.MessageKbn.DeleteJobQueue:
                    msgData = procMsgDetail.CreateDataTagDeleteJobQueue(sendModel);
                    break;
                /// 実行順(指定)
                case MessageConst.MessageKbn.SpecifyExecOrder:
                    msgData = procMsgDetail.CreateDataTagSpecifyExecOrder(sendModel);
                    break;
                /// ジョブ複製
                case MessageConst.MessageKbn.CopyJob:
                    msgData = procMsgDetail.CreateDataTagCopyJob(sendModel);
                    break;
                /// ジョブ削除
                case MessageConst.MessageKbn.DeleteJob:
                    msgData = procMsgDetail.CreateDataTagDeleteJob(sendModel);
                    break;
                /// ジョブバックアップ
                case MessageConst.MessageKbn.BackupJob:
                    msgData = procMsgDetail.CreateDataTagBackupJob(sendModel);
                    break;
                /// ジョブリストア
                case MessageConst.MessageKbn.RestoreJob:
                    msgData = procMsgDetail.CreateDataTagRestoreJob(sendModel);
                    break;
                /// 受信ファイル削除
                case MessageConst.MessageKbn.DeleteRip:
                    msgData = procMsgDetail.CreateDataTagDeleteRip(sendModel);
                    break;

                /// 実行結果取得
                case MessageConst.MessageKbn.GetExecResult:
                    msgData = procMsgDetail.CreateDataTagGetExecResult(sendModel);
                    break;

                /// デバイスレジスト情報取得
                case MessageConst.MessageKbn.GetDeviceRegisterInfo:
                    msgData = procMsgDetail.CreateDataTagGetDeviceRegisterInfo(sendModel);
                    break;

                /// 固定情報取得
                case MessageConst.MessageKbn.GetFixedInfo:
                    msgData = procMsgDetail.CreateDataTagGetFixedInfo(sendModel);
                    break;

                /// デバイスプロファイル情報を取得
                case MessageConst.MessageKbn.GetDeviceProfile:
                    msgData = procMsgDetail.CreateDataTagGetDeviceProfile(sendModel);
                    break;

                /// デバイス別ホットフォルダ削除
                case MessageConst.MessageKbn.DelHotFolder:
                    msgData = procMsgDetail.CreateDataTagDelHotFolder(sendModel);
                    break;

                /// インプットプロファイル情報を取得
                case MessageConst.MessageKbn.GetInputProfile:
                    msgData = procMsgDetail.CreateDataTagGetInputProfile(sendModel);
                    break;

                /// 特殊プレート作成
                case MessageConst.MessageKbn.CreateSpecialPlate:
                    msgData = procMsgDetail.CreateDataTagCreateSpecialPlate(sendModel);
                    break;

                /// ジョブ合成
                case MessageConst.MessageKbn.JobComposite:
                    msgData = procMsgDetail.CreateDataTagJobComposite(sendModel);
                    break;

                /// ジョブ合成　解除
                case MessageConst.MessageKbn.ReleaseJobComposite:
                    msgData = procMsgDetail.CreateDataTagReleaseJobComposite(sendModel);
                    break;

                /// メディア名取得
                case MessageConst.MessageKbn.GetMediaName:
                    msgData = procMsgDetail.CreateDataTagGetMediaName(sendModel);
                    break;

                /// デバイスセットアップ情報取得
                case MessageConst.MessageKbn.GetDeviceSetup:
                    msgData = procMsgDetail.CreateDataTagGetDeviceSetup(sendModel);
                    break;

                /// デバイスセットアップ情報保存
                case MessageConst.MessageKbn.SaveDeviceSetup:
                    msgData = procMsgDetail.CreateDataTagSaveDeviceSetup(sendModel);
                    break;

                /// 備考固定情報取得
                case MessageConst.MessageKbn.GetRemarksFixedInfo:
                    msgData = procMsgDetail.CreateDataTagGetRemarksFixedInfo(sendModel);
                    break;

                /// お気に入り情報取得
                case MessageConst.MessageKbn.GetFavoriteInfo:
                    msgData = procMsgDetail.CreateDataTagGetFavoriteInfo(sendModel);
                    break;

                /// お気に入り情報登録保存
                case MessageConst.MessageKbn.SaveFavoriteInfo:
                    msgData = procMsgDetail.CreateDataTagSaveFavoriteInfo(sendModel);
                    break;
                /// お気に入り情報削除
                case MessageConst.MessageKbn.DelFavoriteInfo:
                    msgData = procMsgDetail.CreateDataTagDelFavoriteInfo(sendModel);
                    break;

                /// 環境設定情報取得
                case MessageConst.MessageKbn.GetEnvironment:
                    msgData = procMsgDetail.CreateDataTagGetEnvironment(sendModel);
                    break;
                /// 環境設定情報保存
                case MessageConst.MessageKbn.SaveEnvironment:
                    msgData = procMsgDetail.CreateDataTagSaveEnvironment(sendModel);
                    break;
                /// 処理状態取得
                case MessageConst.MessageKbn.GetProcessingState:
                    msgData = procMsgDetail.CreateDataTagGetProcessingState(sendModel);
                    break;

                /// 入力フォルダ指定を保存
                case MessageConst.MessageKbn.SaveWorkFolder:
                    msgData = procMsgDetail.CreateDataTaglSaveWorkFolder(sendModel);
                    break;
                ///ホットフォルダジョブ投入を実施
                case MessageConst.MessageKbn.CreateHotFolderJob:
                    msgData = procMsgDetail.CreateDataTagCreateHotFolderJob(sendModel);
                    break;
                /// ジョブ実行可否を判断する。
                case MessageConst.MessageKbn.CheckJobExecution:
                    msgData = procMsgDetail.CreateDataTagCheckJobExecution(sendModel);
                    break;
                /// プリント用データ、カット用データ、仕上げ指示データの生成を行う。
                case MessageConst.MessageKbn.CreatePdf:
                    msgData = procMsgDetail.CreateDataTagCreatePdf(sendModel);
                    break;
                /// デバイス制御状況を要求する。
                case MessageConst.MessageKbn.RequestDeviceControl:
                    msgData = procMsgDetail.CreateDataTagRequestDeviceControl(sendModel);
                    break;
                /// 印刷再開処理を行う。
                case MessageConst.MessageKbn.PrintJobResume:
                    msgData = procMsgDetail.CreateDataTagPrintJobResume(sendModel);
                    break;
                /// Uplod jobs to Visual WIP
                case MessageConst.MessageKbn.UploadJobsToMWS:
                    // The two Visual WIP upload kinds build separate fragments. After the reply,
                    // UploadJobsToMWS only takes the request's device name, while
                    // UploadDevicesToMWS goes through the default copying.
                    msgData = procMsgDetail.CreateDataTagUploadJobsToMWS(sendModel);
                    break;
                /// Uplod devices to Visual WIP
                case MessageConst.MessageKbn.UploadDevicesToMWS:
                    msgData = procMsgDetail.CreateDataTagUploadDevicesToMWS(sendModel);
                    break;
                /// Job Grouping
                case MessageConst.MessageKbn.JobGrouping:
                    msgData = procMsgDetail.CreateDataTagJobGrouping(sendModel);
                    break;
                /// Release Job Grouping
                case MessageConst.MessageKbn.ReleaseJobGrouping:
                    msgData = procMsgDetail.CreateDataTagReleaseJobGrouping(sendModel);
                    break;
            }

            // 送信値を作成

            msgResponse = string.Empty;
            // Starts as an empty model so the catch block can still read its Data if parsing
            // fails. AnalizeMessage replaces it with the deserialized reply. On an empty reply
            // this empty model remains.
            MessageModel receiveMsgData = new MessageModel();
            // Provisional value; AnalizeMessage's result overwrites it before the switch reads it.
            MessageConst.MsgFormat msgType = MessageConst.MsgFormat.SuccessResponse;
            // The kind's ID goes into the header as the process ID, and the fragment is spliced
            // into the data element as text (see CreateSendMsg).
            msgSource = CreateSendMsg(msgId, msgData);

            // Written before sending, so the request appears in the log even if the send blocks or
            // throws. The timestamp is local time to the millisecond.
            logUtil.WriteInfoLog(
                string.Format(
                    "*** Send Message *** " +
                    " [{0}]  Messege Id :{1} ",
                    DateTime.Now.ToString("HH:mm:ss.fff"),
                    MessageConst.Id(sendModel.MessageKbn)));

            // 送信と受信
            msgResponse = SendMessage(msgSource);

            // Taken right after the reply arrives and before parsing, so the receive log lines
            // report arrival time rather than the time parsing finished.
            DateTime endTime = DateTime.Now;

            // 受信値を解析
            msgType = AnalizeMessage(msgResponse, ref receiveMsgData);

            // Serves as the result for kinds with no parser case, and is the object the
            // ErrorResponse, Error and catch branches fill in.
            ReceiveMessageModel receiveMsgModel = new ReceiveMessageModel();
            // Only model filling is guarded here. A failure inside a parser, or a null sub-model
            // it reads, becomes an NG result with a format error instead of an exception for the
            // caller. The send and AnalizeMessage above are outside this block.
            try
            {
                // Three outcomes come from AnalizeMessage: a reply with a header, a reply with
                // only an error element, or nothing usable.
                switch (msgType)
                {
                    // A header means the envelope parsed, but the header's own result code can
                    // still be NG. That code is copied after the parser runs.
                    case MessageConst.MsgFormat.SuccessResponse:

                        // Parser switch, keyed on the same kind as the builder switch. Some
                        // parsers also receive values from sendModel, such as the model's internal
                        // code, its size ID, the GetJobInfo sub-model or the whole send model.
                        switch (sendModel.MessageKbn)
                        {
                            /// モデル情報取得
                            case MessageConst.MessageKbn.GetModelInfo:
                                // Reads sendModel.ModelInfo.InternalCode. If ModelInfo is null the
                                // exception is caught below and the reply is reported as an NG
                                // format error.
                                receiveMsgModel = procMsgDetail.GetParamModelInfo(receiveMsgData, sendModel.ModelInfo.InternalCode);
                                break;
                            /// カッターモデル情報取得
                            case MessageConst.MessageKbn.GetCutterModelInfo:
                                // The cutter variant reads ModelInfo.SizeId instead, with the same
                                // null behaviour.
                                receiveMsgModel = procMsgDetail.GetParamCutterModelInfo(receiveMsgData, sendModel.ModelInfo.SizeId);
                                break;
                            /// CreateJob
                            case MessageConst.MessageKbn.CreateJobFile:
                            case MessageConst.MessageKbn.CreateJobFix:
                            case MessageConst.MessageKbn.CreateJobData:
                            case MessageConst.MessageKbn.CreateJobJdf:
                                receiveMsgModel = procMsgDetail.GetParamCreateJob(receiveMsgData);
                                break;
                            /// 進捗
                            case MessageConst.MessageKbn.GetProgress:
                                receiveMsgModel = procMsgDetail.GetParamGetProgress(receiveMsgData);
                                break;
                            /// ジョブ情報取得
                            case MessageConst.MessageKbn.GetJobInfo:
                                // The GetJobInfo request sub-model is passed to the parser
                                // together with the reply.
                                receiveMsgModel = procMsgDetail.GetParamGetJobInfo(receiveMsgData, sendModel.GetJobInfo);
                                break;
                            /// ジョブ配置
                            case MessageConst.MessageKbn.JobArrange:
                                receiveMsgModel = procMsgDetail.GetParamJobArrange(receiveMsgData);
                                break;
                            /// ジョブ配置　解除
                            case MessageConst.MessageKbn.ReleaseJobArrange:
                                receiveMsgModel = procMsgDetail.GetParamReleaseJobArrange(receiveMsgData);
                                break;
                            /// RIP 実行（RIPのみ）
                            case MessageConst.MessageKbn.ExecRipOnly:
                                receiveMsgModel = procMsgDetail.GetParamExecRipOnly(receiveMsgData);
                                break;
                            /// RIP 実行（印刷のみ）
                            case MessageConst.MessageKbn.ExecPrintOnly:
                                receiveMsgModel = procMsgDetail.GetParamExecPrintOnly(receiveMsgData);
                                break;
                            /// RIP 実行（カットのみ）
                            case MessageConst.MessageKbn.ExecCutOnly:
                                receiveMsgModel = procMsgDetail.GetParamExecCutOnly(receiveMsgData);
                                break;
                            /// RIP 実行(RIP＋印刷)
                            case MessageConst.MessageKbn.ExecRipAndPrint:
                                receiveMsgModel = procMsgDetail.GetParamExecRipAndPrint(receiveMsgData);
                                break;
                            /// RIP 実行（RIP後印刷）
                            case MessageConst.MessageKbn.ExecPrintAfterRip:
                                receiveMsgModel = procMsgDetail.GetParamExecPrintAfterRip(receiveMsgData);
                                break;
                            /// RIP 実行（RIP＋印刷後カット）
                            case MessageConst.MessageKbn.ExecCutAfterRipPrint:
                                receiveMsgModel = procMsgDetail.GetParamExecCutAfterRipPrint(receiveMsgData);
                                break;
                            /// RIP 実行（印刷後カット）
                            case MessageConst.MessageKbn.ExecCutAfterPrint:
                                receiveMsgModel = procMsgDetail.GetParamExecCutAfterPrint(receiveMsgData);
                                break;

                            /// ジョブキュー停止
                            case MessageConst.MessageKbn.StopJobQueue:
                                receiveMsgModel = procMsgDetail.GetParamStopJobQueue(receiveMsgData);
                                break;
                            /// ジョブキュー再開
                            case MessageConst.MessageKbn.StartJobQueue:
                                receiveMsgModel = procMsgDetail.GetParamStartJobQueue(receiveMsgData);
                                break;
                            /// ジョブキューキャンセル
                            case MessageConst.MessageKbn.CancelJobQueue:
                                receiveMsgModel = procMsgDetail.GetParamCancelJobQueue(receiveMsgData);
                                break;

                            /// 終了要求
                            case MessageConst.MessageKbn.Terminate:
                                // Terminate and ForcedTerminate, like GetFixedInfoVersion and
                                // GetLimit further down, have a parser but no builder branch, so
                                // their requests carry an empty data part.
                                receiveMsgModel = procMsgDetail.GetParamTerminate(receiveMsgData);
                                break;
                            /// 強制終了要求
                            case MessageConst.MessageKbn.ForcedTerminate:
                                receiveMsgModel = procMsgDetail.GetParamForcedTerminate(receiveMsgData);
                                break;

                            /// 接続機器情報取得
                            case MessageConst.MessageKbn.GetConnectionDeviceInfo:
                                receiveMsgModel = procMsgDetail.GetParamConnectionDeviceInfo(receiveMsgData);
                                break;

                            /// デバイスの状態情報を取得。
                            case MessageConst.MessageKbn.GetDeviceStatus:
                                receiveMsgModel = procMsgDetail.GetParamGetDeviceStatus(receiveMsgData);
                                break;
                            /// デバイスレジスト情報保存処理
                            case MessageConst.MessageKbn.SaveDeviceRegisterInfo:
                                /// デバイスレジスト情報保存処理（カッター）
                            case MessageConst.MessageKbn.SaveCutterDeviceRegisterInfo:
                                // Printer and cutter register saves share one parser. The two stay
                                // distinguishable through MessageKbn, which is set on the result
                                // after this switch.
                                receiveMsgModel = procMsgDetail.GetParamSaveDeviceRegisterInfo(receiveMsgData);
                                break;
                            /// デバイスレジスト情報削除処理
                            case MessageConst.MessageKbn.DeleteDeviceRegisterInfo:
                                receiveMsgModel = procMsgDetail.GetParamDeleteDeviceRegisterInfo(receiveMsgData);
                                break;
                            /// ホットフォルダプリンター作成
                            case MessageConst.MessageKbn.CreateHotFolderPrinter:
                                receiveMsgModel = procMsgDetail.GetParamCreateHotFolderPrinter(receiveMsgData);
                                break;
                            /// ジョブ属性変更
                            case MessageConst.MessageKbn.JobAttributeChange:
                                receiveMsgModel = procMsgDetail.GetParamJobAttributeChange(receiveMsgData);
                                break;
                            /// ジョブ条件保存
                            case MessageConst.MessageKbn.SaveJobCondition:
                                // SaveJobCondition, DeleteJob and SaveEnvironment parsers receive
                                // the whole send model as well as the reply.
                                receiveMsgModel = procMsgDetail.GetParamSaveJobCondition(receiveMsgData, sendModel);
                                break;
                            /// ジョブキュー削除
                            case MessageConst.MessageKbn.DeleteJobQueue:
                                receiveMsgModel = procMsgDetail.GetParamDeleteJobQueue(receiveMsgData);
                                break;
                            /// 実行順(指定)
                            case MessageConst.MessageKbn.SpecifyExecOrder:
                                receiveMsgModel = procMsgDetail.GetParamSpecifyExecOrder(receiveMsgData);
                                // UsingDevice is not parsed from the reply here. It is copied from
                                // the request, as it also is for GetFavoriteInfo and
                                // SaveWorkFolder.
                                receiveMsgModel.UsingDevice = sendModel.UsingDevice;
                                break;
                            /// ジョブ複製
                            case MessageConst.MessageKbn.CopyJob:
                                receiveMsgModel = procMsgDetail.GetParamCopyJob(receiveMsgData);
                                break;
                            /// ジョブ削除
                            case MessageConst.MessageKbn.DeleteJob:
                                receiveMsgModel = procMsgDetail.GetParamDeleteJob(receiveMsgData, sendModel);
                                break;
                            /// ジョブバックアップ
                            case MessageConst.MessageKbn.BackupJob:
                                receiveMsgModel = procMsgDetail.GetParamBackupJob(receiveMsgData);
                                break;
                            /// ジョブリストア
                            case MessageConst.MessageKbn.RestoreJob:
                                receiveMsgModel = procMsgDetail.GetParamRestoreJob(receiveMsgData);
                                break;
                            /// 受信ファイル削除
                            case MessageConst.MessageKbn.DeleteRip:
                                receiveMsgModel = procMsgDetail.GetParamDeleteRip(receiveMsgData);
                                break;

                            /// 実行結果取得
                            case MessageConst.MessageKbn.GetExecResult:
                                receiveMsgModel = procMsgDetail.GetParamGetExecResult(receiveMsgData);
                                break;

                            /// デバイスレジスト情報取得
                            case MessageConst.MessageKbn.GetDeviceRegisterInfo:
                                receiveMsgModel = procMsgDetail.GetParamDeviceRegisterInfos(receiveMsgData);
                                break;

                            /// 固定情報バージョン取得
                            case MessageConst.MessageKbn.GetFixedInfoVersion:
                                receiveMsgModel = procMsgDetail.GetParamGetFixedInfoVersion(receiveMsgData);
                                break;

                            /// 固定情報取得
                            case MessageConst.MessageKbn.GetFixedInfo:
                                receiveMsgModel = procMsgDetail.GetParamFixedInfo(receiveMsgData);
                                break;

                            /// デバイスプロファイル情報を取得
                            case MessageConst.MessageKbn.GetDeviceProfile:
                                receiveMsgModel = procMsgDetail.GetParamDeviceProfile(receiveMsgData);
                                break;

                            /// デバイス別ホットフォルダ削除
                            case MessageConst.MessageKbn.DelHotFolder:
                                receiveMsgModel = procMsgDetail.GetParamDelHotFolder(receiveMsgData);
                                break;

                            /// インプットプロファイル情報を取得
                            case MessageConst.MessageKbn.GetInputProfile:
                                receiveMsgModel = procMsgDetail.GetParamInputProfile(receiveMsgData);
                                break;

                            /// 特殊プレート作成
                            case MessageConst.MessageKbn.CreateSpecialPlate:
                                receiveMsgModel = procMsgDetail.GetParamCreateSpecialPlate(receiveMsgData);
                                break;

                            /// ジョブ合成
                            case MessageConst.MessageKbn.JobComposite:
                                receiveMsgModel = procMsgDetail.GetParamJobComposite(receiveMsgData);
                                break;

                            /// ジョブ合成　解除
                            case MessageConst.MessageKbn.ReleaseJobComposite:
                                receiveMsgModel = procMsgDetail.GetParamReleaseJobComposite(receiveMsgData);
                                break;

                            /// メディア名取得
                            case MessageConst.MessageKbn.GetMediaName:
                                receiveMsgModel = procMsgDetail.GetParamGetMediaName(receiveMsgData);
                                break;

                            /// デバイスセットアップ情報取得
                            case MessageConst.MessageKbn.GetDeviceSetup:
                                receiveMsgModel = procMsgDetail.GetParamGetDeviceSetup(receiveMsgData);
                                break;

                            /// デバイスセットアップ情報保存
                            case MessageConst.MessageKbn.SaveDeviceSetup:
                                receiveMsgModel = procMsgDetail.GetParamSaveDeviceSetup(receiveMsgData);
                                break;

                            /// 備考固定情報取得
                            case MessageConst.MessageKbn.GetRemarksFixedInfo:
                                receiveMsgModel = procMsgDetail.GetParamRemarksFixedInfo(receiveMsgData);
                                break;

                            /// お気に入り情報取得
                            case MessageConst.MessageKbn.GetFavoriteInfo:
                                receiveMsgModel = procMsgDetail.GetParamGetFavoriteInfo(receiveMsgData);
                                receiveMsgModel.UsingDevice = sendModel.UsingDevice;
                                break;

                            /// お気に入り情報保存
                            case MessageConst.MessageKbn.SaveFavoriteInfo:
                                receiveMsgModel = procMsgDetail.GetParamSaveFavoriteInfo(receiveMsgData);
                                // The parser may leave Favorites null. A list is created so the
                                // favorite just saved can be appended.
                                if (receiveMsgModel.Favorites == null)
                                {
                                    receiveMsgModel.Favorites = new System.Collections.Generic.List<cmnDataClassBases.Model.FavoriteModel>();
                                }
                                // Appends the favorite from the request's SaveFavoriteInfo to
                                // whatever the parser returned. A null SaveFavoriteInfo here ends
                                // in the catch block as a format error.
                                receiveMsgModel.Favorites.Add(sendModel.SaveFavoriteInfo.Favorite);
                                break;

                            /// お気に入り情報削除
                            case MessageConst.MessageKbn.DelFavoriteInfo:
                                receiveMsgModel = procMsgDetail.GetParamDelFavoriteInfo(receiveMsgData);
                                break;

                            /// 環境設定情報取得
                            case MessageConst.MessageKbn.GetEnvironment:
                                receiveMsgModel = procMsgDetail.GetParamGetEnvironment(receiveMsgData);
                                break;
                            /// 環境設定情報保存 
                            case MessageConst.MessageKbn.SaveEnvironment:
                                receiveMsgModel = procMsgDetail.GetParamSaveEnvironment(receiveMsgData, sendModel);
                                break;
                            /// 処理状態取得
                            case MessageConst.MessageKbn.GetProcessingState:
                                receiveMsgModel = procMsgDetail.GetParamGetProcessingState(receiveMsgData);
                                break;

                            /// 制限値情報取得
                            case MessageConst.MessageKbn.GetLimit:
                                receiveMsgModel = procMsgDetail.GetParamGetLimit(receiveMsgData);
                                break;
                            /// 入力フォルダ指定を保存
                            case MessageConst.MessageKbn.SaveWorkFolder:
                                // SaveWorkFolder and the hot-folder, job-check, PDF,
                                // device-control and resume kinds after it use parser methods
                                // without the GetParam prefix. They are paired with their builders
                                // by kind like the rest.
                                receiveMsgModel = procMsgDetail.GetSaveWorkFolder(receiveMsgData);
                                receiveMsgModel.UsingDevice = sendModel.UsingDevice;
                                break;
                            /// ホットフォルダジョブ投入を実施
                            case MessageConst.MessageKbn.CreateHotFolderJob:
                                receiveMsgModel = procMsgDetail.GetCreateHotFolderJob(receiveMsgData);
                                break;
                            /// ジョブ実行可否を判断する。
                            case MessageConst.MessageKbn.CheckJobExecution:
                                receiveMsgModel = procMsgDetail.GetCheckJobExecution(receiveMsgData);
                                break;
                            /// プリント用データ、カット用データ、仕上げ指示データの生成を行う。
                            case MessageConst.MessageKbn.CreatePdf:
                                receiveMsgModel = procMsgDetail.GetCreatePdf(receiveMsgData);
                                break;
                            /// デバイス制御状況を要求する。
                            case MessageConst.MessageKbn.RequestDeviceControl:
                                receiveMsgModel = procMsgDetail.GetRequestDeviceControl(receiveMsgData);
                                break;
                            /// 印刷再開処理を行う。
                            case MessageConst.MessageKbn.PrintJobResume:
                                receiveMsgModel = procMsgDetail.GetPrintJobResume(receiveMsgData);
                                break;

                            /// Uplod jobs to Visual WIP
                            case MessageConst.MessageKbn.UploadJobsToMWS:
                                receiveMsgModel = procMsgDetail.GetParamUploadJobsToMWS(receiveMsgData);
                                break;

                            /// Upload devices to Visual WIP
                            case MessageConst.MessageKbn.UploadDevicesToMWS:
                                receiveMsgModel = procMsgDetail.GetParamUploadDevicesToMWS(receiveMsgData);
                                break;

                            /// Job Grouping
                            case MessageConst.MessageKbn.JobGrouping:
                                receiveMsgModel = procMsgDetail.GetParamJobGrouping(receiveMsgData);
                                break;
                            // Last parser case. A kind with no case keeps the empty model created
                            // above and gets only ProcId and Result from the header.
                            case MessageConst.MessageKbn.ReleaseJobGrouping:
                                receiveMsgModel = procMsgDetail.GetParamReleaseJobGrouping(receiveMsgData);
                                break;
                        }

                        // 処理プロセスＩＤを設定
                        receiveMsgModel.ProcId = receiveMsgData.Header.ProcId;
                        // Result comes from the reply header's result code. OK therefore means the
                        // control unit reported success, not only that parsing worked.
                        receiveMsgModel.Result = MessageConst.GetMsgResultKbn(receiveMsgData.Header.Result);
                        break;

                    // The reply had no header but carried an error element. Its ID and detail are
                    // passed on, and the result is forced to NG.
                    case MessageConst.MsgFormat.ErrorResponse:
                        receiveMsgModel.Result = MessageConst.MessageResultKbn.NG;
                        receiveMsgModel.Error = new MsgErrorModel
                        {
                            Id = receiveMsgData.Error.Id,
                            Detail = receiveMsgData.Error.Detail
                        };
                        break;
                    // Empty reply, or a reply with neither header nor error element: a fixed
                    // detail with an empty ID is returned.
                    case MessageConst.MsgFormat.Error:
                        receiveMsgModel.Result = MessageConst.MessageResultKbn.NG;
                        receiveMsgModel.Error = new MsgErrorModel
                        {
                            Id = string.Empty,
                            Detail = "Unknown Error !!"
                        };
                        break;
                }
            }
            catch
            {
                // Parsing failed. UsingDevice is cleared here, whereas the ErrorResponse and Error
                // branches leave it as it was.
                receiveMsgModel.Result = MessageConst.MessageResultKbn.NG;
                receiveMsgModel.UsingDevice = false;
                // The detail names the message kind and includes the raw data part that failed to
                // parse, or a note when the reply had no data part.
                receiveMsgModel.Error = new MsgErrorModel
                {
                    Id = string.Empty,
                    Detail = $"\n\tReceive Data Format Error : {sendModel.MessageKbn.ToString()}" +
                            $"\n\tMessege:{(receiveMsgData.Data == null ? "No received data" : receiveMsgData.Data)}"
                };
            }

            // Set on every path, including errors, so a caller receiving results asynchronously
            // can tell which request, and which parent request, each one answers.
            receiveMsgModel.ParentMessageKbn = sendModel.ParentMessageKbn;
            receiveMsgModel.MessageKbn = sendModel.MessageKbn;

            // Fills identifying fields from the request after parsing. Under default, DeviceName
            // and CutterDeviceName are filled only when blank and JobIds always comes from the
            // request; the cases above the default differ as noted.
            switch (sendModel.MessageKbn)
            {
                /**********************************
                 * レスポンスにデータ部を含む（共通）
                 **********************************/
                case MessageConst.MessageKbn.ExecRipOnly:
                    // ExecRipOnly keeps a device name parsed from the reply and otherwise falls
                    // back to the request's, then copies the request's job IDs and RIP mode.
                    if (string.IsNullOrWhiteSpace(receiveMsgModel.DeviceName))
                    {
                        receiveMsgModel.DeviceName = sendModel.DeviceName;
                    }
                    receiveMsgModel.JobIds = sendModel.JobIds;
                    // Explicit enum-to-enum cast by underlying value, so both enums must keep
                    // matching numbers. sendModel.RipOnly must be non-null, since this line runs
                    // outside the try block.
                    receiveMsgModel.ExecRipOnly_RipMode = (cmnDataClassBases.Const.DefaultPropConst.RipOnlyRipModeKnd)sendModel.RipOnly.RipMode;
                    break;

                /**********************************
                *　データを持たないレスポンス処理
                **********************************/
                case MessageConst.MessageKbn.CreateJobFile:
                case MessageConst.MessageKbn.CreateJobFix:
                case MessageConst.MessageKbn.CreateJobData:
                case MessageConst.MessageKbn.CreateJobJdf:
                case MessageConst.MessageKbn.CreateSpecialPlate:
                    // For job creation and special plates the request's device name always wins.
                    // JobIds becomes ReceiveJobIds, the IDs parsed from the reply, instead of the
                    // request's list.
                    receiveMsgModel.DeviceName = sendModel.DeviceName;
                    receiveMsgModel.JobIds = receiveMsgModel.ReceiveJobIds;
                    break;
                case MessageConst.MessageKbn.CreateHotFolderJob:
                    // When the reply was NG or failed to parse, the Select runs against the empty
                    // list the model starts with.
                    receiveMsgModel.JobIds = receiveMsgModel.CreateHotFolderJobModels.Select(m => m.JobId).ToList();
                    // An NG hot-folder submission, whether reported by the header or set by the
                    // catch block, also leaves UsingDevice false.
                    if (receiveMsgModel.Result == MessageConst.MessageResultKbn.NG)
                    {
                        receiveMsgModel.UsingDevice = false;
                    }
                    break;
                // These two kinds only overwrite DeviceName; JobIds keeps whatever the parser set.
                case MessageConst.MessageKbn.UploadJobsToMWS:
                case MessageConst.MessageKbn.CheckJobExecution:
                    receiveMsgModel.DeviceName = sendModel.DeviceName;
                    break;
                default:
                    // Blank-only fill. With a reply value of "A" and a request value of "B" the
                    // result keeps "A"; with a blank reply value it becomes "B".
                    if (string.IsNullOrWhiteSpace(receiveMsgModel.DeviceName))
                    {
                        receiveMsgModel.DeviceName = sendModel.DeviceName;
                    }
                    if (string.IsNullOrWhiteSpace(receiveMsgModel.CutterDeviceName))
                    {
                        receiveMsgModel.CutterDeviceName = sendModel.CutterDeviceName;
                    }
                    // Always replaced by the request's list, dropping any job IDs the parser set.
                    receiveMsgModel.JobIds = sendModel.JobIds;
                    break;
            }

            // Only OK results get an info line. An NG result without an Error model writes no
            // receive log line at all, because the error log below also requires Error.
            if (receiveMsgModel.Result == MessageConst.MessageResultKbn.OK)
            {
                logUtil.WriteInfoLog(
                    string.Format(
                        "*** Receive Message *** " +
                        " [{0}]  Messege Id :{1}  Result OK ",
                        endTime.ToString("HH:mm:ss.fff"),
                        MessageConst.Id(receiveMsgModel.MessageKbn)));
            }

            // Any result carrying an Error, including one a parser attached to an OK reply, is
            // written to the error log with the message ID, error fields and additional
            // information lines.
            if (receiveMsgModel.Error != null)
            {
                MsgErrorModel err = receiveMsgModel.Error;
                // AddInfos lines are joined with newlines, and a null list is logged as empty
                // text.
                string errMsg =
                    "Result：" + receiveMsgModel.Result.ToString() + Environment.NewLine +
                    "MsgId : " + MessageConst.Id(receiveMsgModel.MessageKbn) + Environment.NewLine +
                    "ErrorId : " + err.Id + Environment.NewLine +
                    "ErrorCode : " + err.ErrorCd + Environment.NewLine +
                    "Detail : " + err.Detail + Environment.NewLine +
                    "AddInfos : " + (err.AddInfos == null ? string.Empty : string.Join(Environment.NewLine, err.AddInfos.ToArray()));

                logUtil.WriteErrLog(string.Format(
                    "*** Receive Message *** " +
                    " [{0}]  Messege Id :{1}  {2} ",
                    endTime.ToString("HH:mm:ss.fff"),
                    MessageConst.Id(receiveMsgModel.MessageKbn),
                    errMsg));
            }

            return receiveMsgModel;
        }

        /// <summary>ＸＭＬ文字列を作成する。</summary>
        /// <param name="procId">処理ＩＤ</param>
        /// <param name="dataSource">データ部ソース</param>
        /// <returns>ＸＭＬ文字列</returns>
        private string CreateSendMsg(string procId, string dataSource)
        {
            string resMsg = string.Empty;
            // StartInfo supplies both ends of the header: UnitUi as source and UnitCtrl as
            // destination, each with IP, port and unit number.
            StartInfoModel startInfo = procMsgDetail.StartInfo;
            MessageModel sendMsgModel = new MessageModel();

            // Every request header carries the OK result code. AppId comes from the solution's
            // product code and ProcId from the message kind's ID.
            MsgHeaderModel msgHeadModel = new MsgHeaderModel
            {
                // UI側IP,ポート、ユニットID
                Src = new MsgHeaderUnitModel
                {
                    Ip = startInfo.UnitUi.IpAddress,
                    Port = startInfo.UnitUi.PortNo,
                    UnitId = startInfo.UnitUi.UnitPartsNo
                },
                // RIP側IP,ポート、ユニットID
                Dst = new MsgHeaderUnitModel
                {
                    Ip = startInfo.UnitCtrl.IpAddress,
                    Port = startInfo.UnitCtrl.PortNo,
                    UnitId = startInfo.UnitCtrl.UnitPartsNo
                },
                // アプリケーションＩＤ
                AppId = procMsgDetail.SolutionInfo.ProductCode,
                // 処理プロセスＩＤ
                ProcId = procId,
                // 処理結果（正常）
                Result = MessageConst.Id(MessageConst.MessageResultKbn.OK)
            };
            sendMsgModel.Header = msgHeadModel;
            // Data is serialized empty so the envelope contains an empty data element. The
            // fragment, which is already XML text, is then inserted by string replacement rather
            // than serialized as a value.
            sendMsgModel.Data = string.Empty;

            resMsg = xmlCls.CreateModelToXmlString(sendMsgModel, false);

            // With no fragment the serialized envelope is sent unchanged. Otherwise the regex
            // rewrites every self-closing element in the whole envelope, not only the data
            // element, into an open and close pair, so that <Abc/> becomes <Abc></Abc>. The empty
            // data element then matches the adjacent TAG_DATA_ST + TAG_DATA_ED pair that Replace
            // searches for; a self-closed data element would not match, and the fragment would be
            // left out.
            if (!string.IsNullOrEmpty(dataSource))
            {
                // データ部の空要素表記を修正（空要素タグを置き換え）
                resMsg = Regex.Replace(resMsg, "<([^>\\s]+)(\\s[^>]*)?/>", "<$1></$1>");
                // データ部の挿入
                resMsg = resMsg.Replace(
                    MessageConst.TAG_DATA_ST + MessageConst.TAG_DATA_ED,
                    MessageConst.TAG_DATA_ST + dataSource + MessageConst.TAG_DATA_ED);
            }

            // Returns the complete request text that SendMessage passes to the handle.
            return resMsg;
        }

        /// <summary>メッセージ送受信処理（Task実行。戻り値あり）を行う。</summary>
        /// <param name="sendMsgModel">送信情報</param>
        /// <param name="isConfigureAwait">コンフィグアウェイトフラグ</param>
        /// <returns>Rip1処理後モデル</returns>
        public async Task<ReceiveMessageModel> SendMessageTask(SendMessageModel sendMsgModel, bool isConfigureAwait = true)
        {
            // 送受信処理を定義
            ReceiveMessageModel receiveMsgModel = null;

            // 非同期処理を開始し完了を待つ
            await Task.Run(() =>
            {
                // Runs the whole synchronous round trip on a thread-pool thread and stores the
                // result in the captured local, which is read after the await.
                receiveMsgModel = SendToReceiveMessage(sendMsgModel);
            })
            .ContinueWith(
            t =>
            {
                // Throwing inside the continuation puts the continuation into the Faulted state,
                // so the await throws. What surfaces is the first task's AggregateException rather
                // than the exception inside it.
                if (t.Exception != null) { throw t.Exception; }
            })
            .ConfigureAwait(isConfigureAwait);

            // Resumes on the caller's context when isConfigureAwait is true (the default) and on
            // any thread when false. The result is null only if the round trip threw.
            return receiveMsgModel;
        }

        /// <summary>ＴＣＰメッセージを送受信する。</summary>
        /// <param name="sendMsg">送信電文</param>
        /// <returns>メッセージ応答</returns>
        private string SendMessage(string sendMsg)
        {
            // A new handle is created for each message and disposed right after the reply comes
            // back.
            SendMsgHandle sendMesgHandle = new SendMsgHandle();
            // Blocks until the handle returns. A null or empty reply is classed as Error by
            // AnalizeMessage.
            string resMsg = sendMesgHandle.SendMessage(procMsgDetail.StartInfo, sendMsg);
            sendMesgHandle.Dispose();
            return resMsg;
        }

        /// <summary>実行(RIP,印刷,カット)を防止する処理継続（正常終了まで処理開始しない）
        /// 　②	ジョブ処理状態リクエスト(受付中)
        ///　①	ジョブ処理状態レスポンス(受付中、RIP中、印刷中、カット中)
        ///　②	ジョブ処理状態リクエスト(受付中)
        ///　①	ジョブ処理状態レスポンス(正常終了、異常終了)
        /// </summary>
        /// <param name="sendMsgModel">システム情報</param>
        /// <param name="receiveFunc">コールバック関数</param>
        /// <returns>Task</returns>
        public async Task ProcessingStateTask(SendMessageModel sendMsgModel, Action<ReceiveMessageModel> receiveFunc)
        {
            // 非同期処理を開始し完了を待つ
            await Task.Run(() =>
            {
                // Loop flag, cleared in the same step that hands a final result to receiveFunc.
                bool isRequest = true;
                while (isRequest)
                {
                    // The wait comes before every request, including the first, so the first poll
                    // happens one renew interval after the call.
                    Thread.Sleep(procMsgDetail.StartInfo.UiConfig.MsgSettings.ProcessingStateRenewTime);
                    // The same send model is reused unchanged for every poll, and each poll is a
                    // full SendToReceiveMessage round trip. ParentMessageKbn, copied onto each
                    // result, records which operation is being watched.
                    ReceiveMessageModel receiveMsgModel = this.SendToReceiveMessage(sendMsgModel);
                    // Overrides any UsingDevice value set during parsing, including the false set
                    // on a format error.
                    receiveMsgModel.UsingDevice = sendMsgModel.UsingDevice;

                    // Adds context from the parent request that the state reply does not carry.
                    // For DeleteJob, DeleteJob.Target must be non-null, and its ColorChart must be
                    // set when the parameter type is ColorChart; otherwise this thread throws and
                    // the task ends in the Faulted state.
                    switch (sendMsgModel.ParentMessageKbn)
                    {
                        case MessageConst.MessageKbn.DeleteJob:
                            receiveMsgModel.Target = sendMsgModel.DeleteJob.Target;
                            receiveMsgModel.DeleteFileName = sendMsgModel.DeleteJob.Target.DeleteFileName;
                            receiveMsgModel.DeviceName = sendMsgModel.DeviceName;
                            if (sendMsgModel.DeleteJob.Target.ParameterType == MessageConst.ParameterTypeKbn.ColorChart)
                            {
                                receiveMsgModel.ColorSpace = sendMsgModel.DeleteJob.Target.ColorChart.ColorSpace;
                            }
                            break;
                        // For DeleteRip the request's job IDs are returned as ReceiveJobIds.
                        case MessageConst.MessageKbn.DeleteRip:
                            receiveMsgModel.ReceiveJobIds = sendMsgModel.JobIds;
                            break;
                        case MessageConst.MessageKbn.BackupJob:
                            // ProcessingInfo is created if absent, so the backup's job-delete flag
                            // can be recorded on any reply.
                            if (receiveMsgModel.ProcessingInfo == null)
                            {
                                receiveMsgModel.ProcessingInfo = new ReceiveMsgProcessingInfoModel();
                            }
                            receiveMsgModel.ProcessingInfo.AfterJobDelete = sendMsgModel.BackupJob.JobDelete;
                            break;
                        default:
                            break;
                    }


                    // An error model ends polling immediately, whatever processing state the reply
                    // reports.
                    if (receiveMsgModel.Error != null)
                    {
                        // エラーはそのまま返して終了（Cancel系はエラーが出ません。）
                        isRequest = false;
                        receiveFunc(receiveMsgModel);
                    }
                    else
                    {
                        /// 処理状態
                        MessageConst.ProcessingStateKbn processingState = receiveMsgModel.ProcessingInfo.ProcessingState;
                        receiveMsgModel.UsingDevice = sendMsgModel.UsingDevice;
                        // Only NormalEnd and Error are terminal. Any other state sleeps and polls
                        // again without calling receiveFunc, and there is no iteration limit. An
                        // error-free reply must carry ProcessingInfo, or reading the state throws
                        // and ends the task.
                        if (processingState == MessageConst.ProcessingStateKbn.NormalEnd ||
                            processingState == MessageConst.ProcessingStateKbn.Error)
                        {
                            // 正常にリプライが返ってきたら、１.に返す。
                            isRequest = false;
                            // receiveFunc runs on this loop's thread-pool thread, so callers that
                            // update UI must marshal back themselves. An exception from the
                            // callback ends the loop.
                            receiveFunc(receiveMsgModel);
                        }
                    }
                }
            })
            .ContinueWith(
            t =>
            {
                // Rethrows the loop's AggregateException so the returned task ends Faulted. Unlike
                // SendMessageTask, no ConfigureAwait is applied here.
                if (t.Exception != null) { throw t.Exception; }
            });
        }

        /// <summary>メッセージ解析処理。</summary>
        /// <param name="msgSource">XMLメッセージ応答</param>
        /// <param name="msgModel">メッセージモデル</param>
        /// <returns>解析結果にて返ってきたメッセージの形式</returns>
        private MessageConst.MsgFormat AnalizeMessage(string msgSource, ref MessageModel msgModel)
        {
            // A null or empty reply is reported as Error without any parsing.
            if (string.IsNullOrEmpty(msgSource))
            {
                return MessageConst.MsgFormat.Error;
            }

            // The data part is taken out of the text before deserialization and restored
            // afterwards as raw text, so the kind-specific parsers get the data XML exactly as
            // received.
            int dataStart = msgSource.IndexOf(MessageConst.TAG_DATA_ST);
            int dataLength = -1;
            string dataPart = string.Empty;
            if (dataStart > -1)
            {
                // Example: if TAG_DATA_ST starts at index 40 and is 6 characters long, the content
                // starts at 46. With the first end tag at index 100 the length is 54, and Remove
                // leaves the start and end tags next to each other.
                dataStart += MessageConst.TAG_DATA_ST.Length;
                dataLength = msgSource.IndexOf(MessageConst.TAG_DATA_ED) - dataStart;
                // With no end tag, IndexOf gives -1 and the length goes negative; the same happens
                // when the first end tag comes before the start tag. In either case nothing is
                // cut, and the full text is deserialized with dataPart left empty.
                if (dataLength > -1)
                {
                    dataPart = msgSource.Substring(dataStart, dataLength);
                    msgSource = msgSource.Remove(dataStart, dataLength);
                }
            }

            // msgModel is replaced, not filled, so the model the caller passed in is discarded.
            msgModel = xmlCls.GetXmlDataToModel<MessageModel>(msgSource);
            // Restores the data part wrapped in its start and end tags, which is the form the
            // parsers receive. An empty data element leaves Data as the deserializer produced it.
            if (!string.IsNullOrEmpty(dataPart))
            {
                msgModel.Data = string.Format("{0}{1}{2}", MessageConst.TAG_DATA_ST, dataPart, MessageConst.TAG_DATA_ED);
            }

            // Header takes precedence over Error. A reply with both is classed as a success
            // response, and SendToReceiveMessage does not copy its error element.
            return (msgModel.Header != null) ? MessageConst.MsgFormat.SuccessResponse :
                (msgModel.Error != null) ? MessageConst.MsgFormat.ErrorResponse :
                MessageConst.MsgFormat.Error;
        }
        #endregion
    }
}
