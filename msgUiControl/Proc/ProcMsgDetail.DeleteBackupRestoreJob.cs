/*
 * Builds outgoing request bodies and reads replies for several message kinds: deleting a target
 * chosen by its parameter type, backing up jobs, restoring jobs, and a job-list delete whose
 * message kind comes from the caller. Most flows run in the same order. A CreateSendMsgModel
 * method fills a SendMessageModel from the ModelManagementModel. A CreateDataTag method then
 * copies that data into a converter model and serializes it through the xmlCls field. A GetParam
 * method deserializes the reply's Data and copies its UID and Error into a ReceiveMessageModel.
 * The delete builder and reader both branch on the same Target.ParameterType, so a type added to
 * one switch needs a matching case in the other.
 */
using cmnDataClassBases.Cls;
using cmnDataClassBases.Extension;
using cmnUiBases.Const;
using cmnUiBases.Model;
using cmnUiBases.MsgModel;
using System.Linq;
using static cmnUiBases.Const.MessageConst;

namespace msgUiControl.Proc
{
    /// <summary>
    /// メッセージ送信・受信処理クラス（IFModeのメッセージ）
    /// </summary>
    public partial class ProcMsgDetail
    {
        #region Delete(0x00020003)/DeleteRip(0x00070004)/BackupJob(0x00020008)/RestoreJob(0x00020009)

        /// <summary>
        /// <<Delete>><<DeleteRip>> メッセージ作成
        /// </summary>
        /// <param name="sendModel">送信データモデル</param>
        /// <returns>Data Tag</returns>
        /// <remarks>
        /// Delete時のダイアログIF、ジョブ情報IF、対象パラメータを作成する。
        /// </remarks>
        public string CreateDataTagDeleteJob(SendMessageModel sendModel)
        {
            // Every case below reads from this target. Each case copies only the fields its
            // converter model carries, and the common ParameterType id is taken from the enum
            // value through GetKbnId.
            TargetParameterModel targetParam = sendModel.DeleteJob.Target;

            // This stays empty when ParameterType matches none of the cases below, because the
            // default branch leaves it unchanged. The caller then gets an empty data tag rather
            // than an exception.
            string dataTag = string.Empty;
            switch (targetParam.ParameterType)
            {
                // A plain job delete sends only the type id and one job entry per id in
                // DeleteJobIds, in list order, with no device name. For example, two ids give two
                // Jobs entries in the same order, and an empty list gives none. A null
                // DeleteJobIds would make the foreach throw.
                case ParameterTypeKbn.Job:
                    SendMsgDeleteJobCnvModel sendDelJobModel = new SendMsgDeleteJobCnvModel();
                    sendDelJobModel.ParameterType.Value = targetParam.ParameterType.GetKbnId();
                    foreach (string jobId in targetParam.DeleteJobIds)
                    {
                        MsgTagJobModel msgTagJobModel = new MsgTagJobModel() { JobId = jobId };
                        sendDelJobModel.Jobs.Add(msgTagJobModel);
                    }

                    // Every case ends with the same two steps. The filled model goes to
                    // xmlCls.CreateModelToXmlString, and that string is passed through
                    // SubstringDataTag; the second result is what the method returns.
                    dataTag = xmlCls.CreateModelToXmlString(sendDelJobModel);
                    dataTag = xmlCls.SubstringDataTag(dataTag);
                    break;

                // Print area and jig deletes name their job through the single JobId field, not
                // the DeleteJobIds list, together with the device name and the file to delete.
                case ParameterTypeKbn.PrintArea:
                    SendMsgDeletePrintAreaCnvModel sendDelPrintAreaModel = new SendMsgDeletePrintAreaCnvModel();
                    sendDelPrintAreaModel.ParameterType.Value = targetParam.ParameterType.GetKbnId();
                    sendDelPrintAreaModel.DeviceName = sendModel.DeviceName;
                    sendDelPrintAreaModel.PrintArea.FileName = targetParam.DeleteFileName;
                    sendDelPrintAreaModel.Job.JobId = targetParam.JobId;

                    dataTag = xmlCls.CreateModelToXmlString(sendDelPrintAreaModel);
                    dataTag = xmlCls.SubstringDataTag(dataTag);
                    break;

                // Device adjustment, color adjustment and color matching deletes pair the file
                // name with a job list built from DeleteJobIds, so they carry as many job entries
                // as that list has ids.
                case ParameterTypeKbn.DeviceAdjust:
                    SendMsgDeleteDeviceAdjustCnvModel sendDelDevAdjustModel = new SendMsgDeleteDeviceAdjustCnvModel();
                    sendDelDevAdjustModel.ParameterType.Value = targetParam.ParameterType.GetKbnId();
                    sendDelDevAdjustModel.DeviceName = sendModel.DeviceName;
                    sendDelDevAdjustModel.DeviceAdjust.FileName = targetParam.DeleteFileName;

                    foreach (string jobId in targetParam.DeleteJobIds)
                    {
                        MsgTagJobModel msgTagJobModel = new MsgTagJobModel() { JobId = jobId };
                        sendDelDevAdjustModel.Jobs.Add(msgTagJobModel);
                    }

                    dataTag = xmlCls.CreateModelToXmlString(sendDelDevAdjustModel);
                    dataTag = xmlCls.SubstringDataTag(dataTag);
                    break;

                case ParameterTypeKbn.Jig:
                    SendMsgDeleteJigCnvModel sendDelJigModel = new SendMsgDeleteJigCnvModel();
                    sendDelJigModel.ParameterType.Value = targetParam.ParameterType.GetKbnId();
                    sendDelJigModel.DeviceName = sendModel.DeviceName;
                    sendDelJigModel.Jig.FileName = targetParam.DeleteFileName;
                    sendDelJigModel.Job.JobId = targetParam.JobId;

                    dataTag = xmlCls.CreateModelToXmlString(sendDelJigModel);
                    dataTag = xmlCls.SubstringDataTag(dataTag);
                    break;

                // Color adjustment also sends the ink set code, special set code and profile name,
                // so all three are read from the target for this type.
                case ParameterTypeKbn.ColorAdjust:
                    SendMsgDeleteColorAdjustCnvModel sendDelColAdjustModel = new SendMsgDeleteColorAdjustCnvModel();
                    sendDelColAdjustModel.ParameterType.Value = targetParam.ParameterType.GetKbnId();
                    sendDelColAdjustModel.DeviceName = sendModel.DeviceName;
                    sendDelColAdjustModel.InkSetCode = targetParam.InkSetCode;
                    sendDelColAdjustModel.SpecialSetCode = targetParam.SpecialSetCode;
                    sendDelColAdjustModel.ProfileName = targetParam.ProfileName;
                    sendDelColAdjustModel.ColorAdjust.FileName = targetParam.DeleteFileName;
                    foreach (string jobId in targetParam.DeleteJobIds)
                    {
                        MsgTagJobModel msgTagJobModel = new MsgTagJobModel() { JobId = jobId };
                        sendDelColAdjustModel.Jobs.Add(msgTagJobModel);
                    }

                    dataTag = xmlCls.CreateModelToXmlString(sendDelColAdjustModel);
                    dataTag = xmlCls.SubstringDataTag(dataTag);
                    break;

                // Color collection deletes carry no job entries. The file is named by device name,
                // ink set code, special set code and file name together.
                case ParameterTypeKbn.ColorCollection:
                    SendMsgDeleteColorCollectionCnvModel sendDelColCollModel = new SendMsgDeleteColorCollectionCnvModel();
                    sendDelColCollModel.ParameterType.Value = targetParam.ParameterType.GetKbnId();
                    sendDelColCollModel.DeviceName = sendModel.DeviceName;
                    sendDelColCollModel.InkSetCode = targetParam.InkSetCode;
                    sendDelColCollModel.SpecialSetCode = targetParam.SpecialSetCode;
                    sendDelColCollModel.ColorCollection.FileName = targetParam.DeleteFileName;

                    dataTag = xmlCls.CreateModelToXmlString(sendDelColCollModel);
                    dataTag = xmlCls.SubstringDataTag(dataTag);
                    break;

                // The request reuses the color collection model and ParameterType id, not the
                // ColorCollectionAdjust id. It sends an empty device name, an empty ink set code and a
                // special set code of 0, so only the file name identifies the profile.
                // GetParamDeleteJob reads the reply with the color collection receive model to
                // match.
                case ParameterTypeKbn.ColorCollectionAdjust:
                    // しきい値プロファイルの削除はカラーコレクションと同じ要求文字列
                    SendMsgDeleteColorCollectionCnvModel sendDelThresModel = new SendMsgDeleteColorCollectionCnvModel();
                    // The id sent is ColorCollection's. Using targetParam.ParameterType here would
                    // send the ColorCollectionAdjust id instead.
                    sendDelThresModel.ParameterType.Value = ParameterTypeKbn.ColorCollection.GetKbnId();
                    sendDelThresModel.DeviceName = "";
                    sendDelThresModel.InkSetCode = "";
                    sendDelThresModel.SpecialSetCode = 0;
                    sendDelThresModel.ColorCollection.FileName = targetParam.DeleteFileName;

                    dataTag = xmlCls.CreateModelToXmlString(sendDelThresModel);
                    dataTag = xmlCls.SubstringDataTag(dataTag);
                    break;

                case ParameterTypeKbn.ColorMatching:
                    SendMsgDeleteColorMatchingCnvModel sendDelColMatModel = new SendMsgDeleteColorMatchingCnvModel();
                    sendDelColMatModel.ParameterType.Value = targetParam.ParameterType.GetKbnId();
                    foreach (string jobId in targetParam.DeleteJobIds)
                    {
                        MsgTagJobModel msgTagJobModel = new MsgTagJobModel() { JobId = jobId };
                        sendDelColMatModel.Jobs.Add(msgTagJobModel);
                    }
                    sendDelColMatModel.DeviceName = sendModel.DeviceName;
                    sendDelColMatModel.ColorMatching.FileName = targetParam.DeleteFileName;

                    dataTag = xmlCls.CreateModelToXmlString(sendDelColMatModel);
                    dataTag = xmlCls.SubstringDataTag(dataTag);
                    break;

                // The fields sent depend on the chart's color space. Only CS_Mcs sends the device
                // name, ink set code and special set code. For any other color space the device
                // name is set to an empty string and the two codes keep whatever the new model
                // holds. ColorChart must be set on the target in both branches, since its
                // ColorSpace is read first.
                case ParameterTypeKbn.ColorChart:
                    SendMsgDeleteColorChartCnvModel sendDelColChartModel = new SendMsgDeleteColorChartCnvModel();
                    sendDelColChartModel.ParameterType.Value = targetParam.ParameterType.GetKbnId();
                    sendDelColChartModel.ColorSpace = targetParam.ColorChart.ColorSpace;

                    if(targetParam.ColorChart.ColorSpace != ColorSpaceKbn.CS_Mcs)
                    {
                        sendDelColChartModel.DeviceName = "";
                    }
                    else
                    {
                        sendDelColChartModel.DeviceName = sendModel.DeviceName;
                        sendDelColChartModel.InkSetCode = targetParam.InkSetCode;
                        sendDelColChartModel.SpecialSetCode = targetParam.SpecialSetCode;
                    }
                    sendDelColChartModel.ColorChart.FileName = targetParam.DeleteFileName;

                    dataTag = xmlCls.CreateModelToXmlString(sendDelColChartModel);
                    dataTag = xmlCls.SubstringDataTag(dataTag);
                    break;

                // Variable templates send a second id, the template type taken through GetKbnId,
                // and DeleteFileName goes into TemplateName rather than a FileName field.
                case ParameterTypeKbn.VariableTemplate:
                    SendMsgDeleteVariableTemplateCnvModel sendDelVarTmpModel = new SendMsgDeleteVariableTemplateCnvModel();
                    sendDelVarTmpModel.ParameterType.Value = targetParam.ParameterType.GetKbnId();
                    sendDelVarTmpModel.VariableTemplateType = targetParam.VariableTemplateType.GetKbnId();
                    sendDelVarTmpModel.VariableDataPrinting.TemplateName = targetParam.DeleteFileName;

                    dataTag = xmlCls.CreateModelToXmlString(sendDelVarTmpModel);
                    dataTag = xmlCls.SubstringDataTag(dataTag);
                    break;

                // OptiScout cut conditions send the single JobId and the file name, without a
                // device name.
                case ParameterTypeKbn.OptiScoutCutCondition:
                    SendMsgDeleteOptiScoutCutConditionCnvModel sendDelOptiScoutCutConditionModel = new SendMsgDeleteOptiScoutCutConditionCnvModel();
                    sendDelOptiScoutCutConditionModel.ParameterType.Value = targetParam.ParameterType.GetKbnId();
                    sendDelOptiScoutCutConditionModel.Job.JobId = targetParam.JobId;
                    sendDelOptiScoutCutConditionModel.OptiScoutCutCondition.FileName = targetParam.DeleteFileName;

                    dataTag = xmlCls.CreateModelToXmlString(sendDelOptiScoutCutConditionModel);
                    dataTag = xmlCls.SubstringDataTag(dataTag);
                    break;
                default:
                    break;
            }

            return dataTag;
        }

        /// <summary>
        /// ＜＜Delete＞＞＜＜DeleteRip＞＞ メッセージパラメータを取得
        /// </summary>
        /// <param name="msgModel">受信メッセージモデル</param>
        /// <param name="sendModel">送信データモデル</param>
        /// <returns>受信データモデル</returns>
        public ReceiveMessageModel GetParamDeleteJob(MessageModel msgModel, SendMessageModel sendModel)
        {
            // Reads the reply to a request built by CreateDataTagDeleteJob from the same
            // SendMessageModel. Branching on that model's ParameterType picks the receive
            // converter that matches the request type. Each case copies the reply's UID into a new
            // ProcessingInfo and its Error onto the result.
            ReceiveMessageModel result = new ReceiveMessageModel();

            TargetParameterModel targetParameter = sendModel.DeleteJob.Target;
            // Target is a new object holding only the type and file name from the request. Other
            // target fields, such as JobId or the set codes, are not carried over; the chart case
            // below adds ColorChart.
            result.Target = new TargetParameterModel()
            {
                ParameterType = targetParameter.ParameterType,
                DeleteFileName = targetParameter.DeleteFileName
            };

            result.DeleteFileName = targetParameter.DeleteFileName;
            // There is no default case. For a type not listed, Data is not parsed, and
            // ProcessingInfo and Error keep their values from the new ReceiveMessageModel, while
            // Target and DeleteFileName are still set.
            switch (sendModel.DeleteJob.Target.ParameterType)
            {
                case ParameterTypeKbn.Job:
                    // msgModel.Data is deserialized with the converter model for this type. Each
                    // case below does the same with its own model.
                    ReceiveMsgDeleteJobCnvModel recvJobModel = xmlCls.GetXmlDataToModel<ReceiveMsgDeleteJobCnvModel>(msgModel.Data);
                    ReceiveMsgProcessingInfoModel procInfo = new ReceiveMsgProcessingInfoModel()
                    {
                        UID = recvJobModel.UID,
                    };
                    result.ProcessingInfo = procInfo;
                    // Error is passed on as the reply holds it. No check is made here, so the
                    // caller decides how to treat it.
                    result.Error = recvJobModel.Error;
                    break;

                case ParameterTypeKbn.PrintArea:
                    ReceiveMsgDeletePrintAreaCnvModel recvPrtAreaModel = xmlCls.GetXmlDataToModel<ReceiveMsgDeletePrintAreaCnvModel>(msgModel.Data);
                    ReceiveMsgProcessingInfoModel procInfoPrtArea = new ReceiveMsgProcessingInfoModel()
                    {
                        UID = recvPrtAreaModel.UID,
                    };
                    result.ProcessingInfo = procInfoPrtArea;
                    result.Error = recvPrtAreaModel.Error;
                    break;

                case ParameterTypeKbn.DeviceAdjust:
                    ReceiveMsgDeleteDeviceAdjustCnvModel recvDeviceAdjustModel = xmlCls.GetXmlDataToModel<ReceiveMsgDeleteDeviceAdjustCnvModel>(msgModel.Data);
                    ReceiveMsgProcessingInfoModel procInfoDevAdjust = new ReceiveMsgProcessingInfoModel()
                    {
                        UID = recvDeviceAdjustModel.UID,
                    };
                    result.ProcessingInfo = procInfoDevAdjust;
                    result.Error = recvDeviceAdjustModel.Error;
                    break;

                case ParameterTypeKbn.Jig:
                    ReceiveMsgDeleteJigCnvModel recvDeleteJigModel = xmlCls.GetXmlDataToModel<ReceiveMsgDeleteJigCnvModel>(msgModel.Data);
                    ReceiveMsgProcessingInfoModel procInfoJig = new ReceiveMsgProcessingInfoModel()
                    {
                        UID = recvDeleteJigModel.UID,
                    };
                    result.ProcessingInfo = procInfoJig;
                    result.Error = recvDeleteJigModel.Error;
                    break;

                case ParameterTypeKbn.ColorAdjust:
                    ReceiveMsgDeleteColorAdjustCnvModel recvDeleteColorAdjustModel = xmlCls.GetXmlDataToModel<ReceiveMsgDeleteColorAdjustCnvModel>(msgModel.Data);
                    ReceiveMsgProcessingInfoModel procInfoColorAdjust = new ReceiveMsgProcessingInfoModel()
                    {
                        UID = recvDeleteColorAdjustModel.UID,
                    };
                    result.ProcessingInfo = procInfoColorAdjust;
                    result.Error = recvDeleteColorAdjustModel.Error;
                    break;

                case ParameterTypeKbn.ColorCollection:
                    ReceiveMsgDeleteColorCollectionCnvModel recvDeleteColorCollectionModel = xmlCls.GetXmlDataToModel<ReceiveMsgDeleteColorCollectionCnvModel>(msgModel.Data);
                    ReceiveMsgProcessingInfoModel procInfoColorCollection = new ReceiveMsgProcessingInfoModel()
                    {
                        UID = recvDeleteColorCollectionModel.UID,
                    };
                    result.ProcessingInfo = procInfoColorCollection;
                    result.Error = recvDeleteColorCollectionModel.Error;
                    break;

                case ParameterTypeKbn.ColorCollectionAdjust:
                    ReceiveMsgDeleteColorCollectionCnvModel recvDeleteThresholdModel = xmlCls.GetXmlDataToModel<ReceiveMsgDeleteColorCollectionCnvModel>(msgModel.Data);
                    ReceiveMsgProcessingInfoModel procInfoThreshold = new ReceiveMsgProcessingInfoModel()
                    {
                        UID = recvDeleteThresholdModel.UID,
                    };
                    result.ProcessingInfo = procInfoThreshold;
                    result.Error = recvDeleteThresholdModel.Error;
                    break;

                case ParameterTypeKbn.ColorMatching:
                    ReceiveMsgDeleteColorMatchingCnvModel recvDeleteColorMatchingModel = xmlCls.GetXmlDataToModel<ReceiveMsgDeleteColorMatchingCnvModel>(msgModel.Data);
                    ReceiveMsgProcessingInfoModel procInfoColorMatching = new ReceiveMsgProcessingInfoModel()
                    {
                        UID = recvDeleteColorMatchingModel.UID,
                    };
                    result.ProcessingInfo = procInfoColorMatching;
                    result.Error = recvDeleteColorMatchingModel.Error;
                    break;

                case ParameterTypeKbn.ColorChart:
                    ReceiveMsgDeleteColorChartCnvModel recvDeleteColorChartModel = xmlCls.GetXmlDataToModel<ReceiveMsgDeleteColorChartCnvModel>(msgModel.Data);
                    ReceiveMsgProcessingInfoModel procInfoColorChart = new ReceiveMsgProcessingInfoModel()
                    {
                        UID = recvDeleteColorChartModel.UID,
                    };
                    result.ProcessingInfo = procInfoColorChart;
                    // Only the chart case copies the request's ColorChart onto the result target,
                    // so the reader of the result can see which color space the deleted chart
                    // belonged to.
                    result.Target.ColorChart = targetParameter.ColorChart;
                    
                    result.Error = recvDeleteColorChartModel.Error;
                    break;

                case ParameterTypeKbn.OptiScoutCutCondition:
                    ReceiveMsgDeleteOptiScoutCutConditionCnvModel recvDeleteOptiScoutCutConditionModel = xmlCls.GetXmlDataToModel<ReceiveMsgDeleteOptiScoutCutConditionCnvModel>(msgModel.Data);
                    ReceiveMsgProcessingInfoModel procInfoOptiScoutCutCondition = new ReceiveMsgProcessingInfoModel()
                    {
                        UID = recvDeleteOptiScoutCutConditionModel.UID,
                    };
                    result.ProcessingInfo = procInfoOptiScoutCutCondition;
                    result.Error = recvDeleteOptiScoutCutConditionModel.Error;
                    break;

                case ParameterTypeKbn.VariableTemplate:
                    ReceiveMsgDeleteVariableTemplateCnvModel recvDeleteVariableTemplateModel = xmlCls.GetXmlDataToModel<ReceiveMsgDeleteVariableTemplateCnvModel>(msgModel.Data);
                    ReceiveMsgProcessingInfoModel procInfoVariableTemplate = new ReceiveMsgProcessingInfoModel()
                    {
                        UID = recvDeleteVariableTemplateModel.UID,
                    };
                    result.ProcessingInfo = procInfoVariableTemplate;
                    result.Error = recvDeleteVariableTemplateModel.Error;
                    break;
            }

            return result;
        }

        /// <summary>
        /// <<BackupJob>> メッセージ作成
        /// </summary>
        /// <param name="mngModel">モデル管理情報</param>
        /// <returns>SendMessageModel</returns>
        /// <remarks>
        ///  バックアップを行うジョブID、ファイル名、ジョブ削除が存在するかを作成する
        /// </remarks>
        public SendMessageModel CreateSendMsgModelBackupJob(ModelManagementModel mngModel)
        {
            // Both message kinds are set to BackupJob. The job entries are not added here:
            // CreateDataTagBackupJob later adds them to the BackupJob model from JobIds, so it
            // must run after this method.
            SendMessageModel sendModel = new SendMessageModel();

            //送信情報
            sendModel.DeviceName = mngModel.DeviceRegisterInfo.DeviceName;
            sendModel.ParentMessageKbn = MessageKbn.BackupJob;
            sendModel.MessageKbn = MessageKbn.BackupJob;

            // The ids keep the order of SelectedJobs. An empty selection gives an empty list, and
            // the backup then carries no job entries.
            sendModel.JobIds = mngModel.SelectedJobs.Select((m) => { return m.JobId; }).ToList();
            // BackupFile and JobDelete are copied from MsgArgInfo.BackupJob, and the Jobs list is
            // filled later when the data tag is built.
            sendModel.BackupJob = new SendMsgBackupJobCnvModel()
            {
                BackupFile = mngModel.MsgArgInfo.BackupJob.BackupFile,
                JobDelete = mngModel.MsgArgInfo.BackupJob.IsJobDelete,
            };

            return sendModel;
        }


        /// <summary>
        /// <<BackupJob>> Data Tag
        /// </summary>
        /// <param name="sendModel">SendMessageModel</param>
        /// <returns></returns>   
        public string CreateDataTagBackupJob(SendMessageModel sendModel)
        {
            // The job entries below are added to the Jobs list of the model stored on sendModel,
            // not to a fresh one. So calling this method twice on one SendMessageModel would
            // append every id a second time.
            SendMsgBackupJobCnvModel sendBackupJob = sendModel.BackupJob;

            foreach (string jobId in sendModel.JobIds)
            {
                MsgTagJobModel msgTagJobModel = new MsgTagJobModel() { JobId = jobId };
                sendBackupJob.Jobs.Add(msgTagJobModel);
            }

            string dataTag = xmlCls.CreateModelToXmlString(sendBackupJob);
            dataTag = xmlCls.SubstringDataTag(dataTag);

            return dataTag;
        }

        /// <summary>
        /// <<BackupJob>> メッセージパラメータを取得
        /// </summary>
        /// <returns></returns>   
        public ReceiveMessageModel GetParamBackupJob(MessageModel msgModel)
        {
            ReceiveMessageModel result = new ReceiveMessageModel();

            // Only UID and Error are taken from the reply. Any other field of the receive model is
            // not copied into the result.
            ReceiveMsgBackupJobCnvModel recvBackupJobModel = xmlCls.GetXmlDataToModel<ReceiveMsgBackupJobCnvModel>(msgModel.Data);

            ReceiveMsgProcessingInfoModel procInfo = new ReceiveMsgProcessingInfoModel()
            {
                UID = recvBackupJobModel.UID,
            };

            result.ProcessingInfo = procInfo;
            result.Error = recvBackupJobModel.Error;

            return result;
        }

        /// <summary>
        /// <<RestoreJob>> メッセージ作成
        /// </summary>
        /// <param name="mngModel">モデル管理情報</param>
        /// <returns>SendMessageModel</returns>
        /// <remarks>
        /// リストアを行うジョブIDが存在するかを作成する
        /// </remarks>
        public SendMessageModel CreateSendMsgModelRestoreJob(ModelManagementModel mngModel)
        {
            // Both message kinds are set to RestoreJob. Unlike backup, the restore model is
            // complete here: it gets the device name and the backup file list from
            // MsgArgInfo.RestoreJob. CreateDataTagRestoreJob then serializes it without adding
            // anything.
            SendMessageModel sendModel = new SendMessageModel();

            //送信情報
            sendModel.DeviceName = mngModel.DeviceRegisterInfo.DeviceName;
            sendModel.ParentMessageKbn = MessageKbn.RestoreJob;
            sendModel.MessageKbn = MessageKbn.RestoreJob;

            // The device name goes both on sendModel and inside the restore model, because only
            // the restore model is serialized into the data tag.
            sendModel.RestoreJob = new SendMsgRestoreJobCnvModel()
            {
                DeviceName = mngModel.DeviceRegisterInfo.DeviceName,
                BackUpFiles = mngModel.MsgArgInfo.RestoreJob.BackupFiles,
            };

            return sendModel;
        }

        /// <summary>
        /// <<RestoreJob>> Data Tag
        /// </summary>
        /// <param name="sendModel">送信データモデル</param>
        /// <returns>Data Tag</returns>   
        public string CreateDataTagRestoreJob(SendMessageModel sendModel)
        {
            // This needs RestoreJob to have been set by CreateSendMsgModelRestoreJob first. The
            // model is serialized as it stands and passed through SubstringDataTag like every
            // other data tag here.
            string dataTag = xmlCls.CreateModelToXmlString(sendModel.RestoreJob);
            dataTag = xmlCls.SubstringDataTag(dataTag);

            return dataTag;
        }

        /// <summary>
        /// <<RestoreJob>> メッセージパラメータを取得
        /// </summary>
        /// <param name="msgModel">受信メッセージモデル</param>
        /// <returns>受信使用モデル</returns>   
        public ReceiveMessageModel GetParamRestoreJob(MessageModel msgModel)
        {
            ReceiveMessageModel result = new ReceiveMessageModel();

            // As with backup, the reply's UID and Error are the only values carried into the
            // result.
            ReceiveMsgRestoreJobCnvModel recvRestoreJobModel = xmlCls.GetXmlDataToModel<ReceiveMsgRestoreJobCnvModel>(msgModel.Data);

            ReceiveMsgProcessingInfoModel procInfo = new ReceiveMsgProcessingInfoModel()
            {
                UID = recvRestoreJobModel.UID,
            };

            result.ProcessingInfo = procInfo;
            result.Error = recvRestoreJobModel.Error;

            return result;
        }
        #endregion

        #region DeleteRip(0x00070004)

        /// <summary>
        /// <<DeleteRip>> メッセージ作成
        /// </summary>
        /// <param name="mngModel">モデル管理情報</param>
        /// <returns>SendMessageModel</returns>
        public SendMessageModel CreateSendMsgModelDeleteRip(ModelManagementModel mngModel)
        {
            // The message kind comes from MsgArgInfo.JobDelete.MsgKbn rather than a fixed value,
            // so this builder serves whichever kind the caller placed there. The job ids come from
            // DeleteParam.DeleteJobIds.
            SendMessageModel sendModel = new SendMessageModel();

            //送信情報
            sendModel.DeviceName = mngModel.DeviceRegisterInfo.DeviceName;
            sendModel.ParentMessageKbn = mngModel.MsgArgInfo.JobDelete.MsgKbn;
            sendModel.MessageKbn = mngModel.MsgArgInfo.JobDelete.MsgKbn;
            sendModel.JobIds = mngModel.MsgArgInfo.DeleteParam.DeleteJobIds;

            return sendModel;
        }


        /// <summary>
        /// <<DeleteRip>> Data Tag
        /// </summary>
        /// <param name="sendModel">SendMessageModel</param>
        /// <returns></returns>   
        public string CreateDataTagDeleteRip(SendMessageModel sendModel)
        {
            // A new converter model is made on every call, so repeated calls give the same job
            // list. Unlike the delete data tag, it carries no ParameterType id, only one job entry
            // per id in JobIds, in order. A null JobIds would make the foreach throw.
            SendMsgDeleteRipCnvModel sendDeleteRip = new SendMsgDeleteRipCnvModel();

            foreach (string jobId in sendModel.JobIds)
            {
                MsgTagJobModel msgTagJobModel = new MsgTagJobModel() { JobId = jobId };
                sendDeleteRip.Jobs.Add(msgTagJobModel);
            }

            string dataTag = xmlCls.CreateModelToXmlString(sendDeleteRip);
            dataTag = xmlCls.SubstringDataTag(dataTag);

            return dataTag;
        }

        #endregion
    }
}
