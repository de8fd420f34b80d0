/*
 * Turns reply XML into fields of a ReceiveMessageModel, and builds outgoing messages for the
 * RIP-only, print-only and cut-only commands. Each SetReceiveModel* method deserializes
 * msgModel.Data with the shared xmlCls and checks the header result for OK. It then converts each
 * entry either from inline CDATA XML with GetXmlDataToModel or through GetReadFileXmlDataToModel.
 * On the sending side, CreateSendMsgModel* copies the parent job ids and execute options from
 * mngModel into a SendMessageModel. CreateDataTag* then serializes the matching sub-model, so it
 * needs the model that the same command's creator filled. GetParam* turns the reply into
 * ExecUniqueJobIds tuples.
 */
using cmnDataClassBases.Const;
using cmnDataClassBases.Extension;
using cmnDataClassBases.Model;
using cmnUiBases.Const;
using cmnUiBases.Model;
using cmnUiBases.MsgModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace msgUiControl.Proc
{

    public partial class ProcMsgDetail
    {

        /// <summary>
        /// 受信メッセージモデルに値を設定します
        /// </summary>
        /// <param name="retModel"></param>
        /// <param name="msgModel"></param>
        private void SetReceiveModelVariable(ReceiveMessageModel retModel, MessageModel msgModel, MessageConst.VariableKbn variableType)
        {
            // VariableDataPrinting replies are read as ReceiveMsgGetVariableCnvModel, whose
            // entries wrap the data together with a file path and job id. Every other variableType
            // is read as ReceiveMsgGetVariableTemplateModel, whose entries hold only the format
            // and the value.
            if (variableType == MessageConst.VariableKbn.VariableDataPrinting)
            {
                // The reply is deserialized before the result check. A non-OK result leaves
                // retModel untouched here, because this method copies no Error.
                ReceiveMsgGetVariableCnvModel outModel = xmlCls.GetXmlDataToModel<ReceiveMsgGetVariableCnvModel>(msgModel.Data);

                List<VariableDataInfoModel> retInfo = new List<VariableDataInfoModel>();
                if (msgModel.Header.ResultKbn == MessageConst.MessageResultKbn.OK)
                {
                    // When the reply has no entries, VariableDataInfos is not assigned at all, so
                    // it keeps the value it had before the call.
                    if (outModel.VariablePrintings.IsNotEmpty())
                    {
                        foreach (MsgTagVariableDataPrintingModell varItem in outModel.VariablePrintings)
                        {
                            // Entries with a null VariableData are skipped, so the result can be
                            // shorter than the reply. For example, 3 entries with one null give 2
                            // infos.
                            if (varItem.VariableData != null)
                            {
                                VariableDataInfoModel workInfo = new VariableDataInfoModel();
                                // CDATA means the Value is XML text to deserialize directly. Any
                                // other format goes through GetReadFileXmlDataToModel, and a null
                                // Value yields an empty model, so that entry is still kept.
                                if (varItem.VariableData.DataFormatKbn == MessageConst.MessageDataFormatKbn.Cdata)
                                {
                                    workInfo = xmlCls.GetXmlDataToModel<VariableDataInfoModel>(varItem.VariableData.Value);
                                }
                                else
                                {
                                    if (varItem.VariableData.Value != null)
                                        workInfo = xmlCls.GetReadFileXmlDataToModel<VariableDataInfoModel>(varItem.VariableData.Value);
                                    else
                                        workInfo = new VariableDataInfoModel();
                                }
                                // The path and job id come from the wrapper entry and overwrite
                                // whatever the deserialized XML set in those properties.
                                workInfo.DataFilePath = varItem.DataFilePath;
                                workInfo.JobId = varItem.JobId;

                                retInfo.Add(workInfo);
                            }
                        }

                        retModel.VariableDataInfos = retInfo;
                    }
                }
            }
            else
            {
                ReceiveMsgGetVariableTemplateModel outModel = xmlCls.GetXmlDataToModel<ReceiveMsgGetVariableTemplateModel>(msgModel.Data);
                List<VariableDataInfoModel> retInfo = new List<VariableDataInfoModel>();
                if (msgModel.Header.ResultKbn == MessageConst.MessageResultKbn.OK)
                {
                    if (outModel.VariablePrintings.IsNotEmpty())
                    {
                        foreach (MsgTagVariableTemplateModel varItem in outModel.VariablePrintings)
                        {
                            // Null template entries are skipped. A non-null entry with a null
                            // Value still yields an empty model in the list.
                            if (varItem != null)
                            {
                                VariableDataInfoModel workInfo = new VariableDataInfoModel();
                                if (varItem.DataFormatKbn == MessageConst.MessageDataFormatKbn.Cdata)
                                {
                                    workInfo = xmlCls.GetXmlDataToModel<VariableDataInfoModel>(varItem.Value);
                                }
                                else
                                {
                                    if (varItem.Value != null)
                                        workInfo = xmlCls.GetReadFileXmlDataToModel<VariableDataInfoModel>(varItem.Value);
                                    else
                                        workInfo = new VariableDataInfoModel();
                                }
                                // Template infos get no DataFilePath or JobId, unlike the
                                // VariableDataPrinting branch.
                                retInfo.Add(workInfo);
                            }
                        }

                        retModel.VariableDataInfos = retInfo;
                    }
                }
            }
        }

        /// <summary>
        /// 受信メッセージモデルの値を設定を行います。
        /// </summary>
        /// <param name="retModel"></param>
        /// <param name="msgModel"></param>
        private void SetReceiveModelColorMatchings(ReceiveMessageModel retModel, MessageModel msgModel)
        {
            // Color matchings are filtered by device. retModel.DeviceName must already be set by
            // the caller, because it selects which device's list is read.
            ReceiveMsgGetColorMatchingCnvModel outModel = xmlCls.GetXmlDataToModel<ReceiveMsgGetColorMatchingCnvModel>(msgModel.Data);
            List<ColorMatchingModel> retWorkColorInfos = new List<ColorMatchingModel>();
            if (msgModel.Header.ResultKbn == MessageConst.MessageResultKbn.OK)
            {
                // Find returns the first device with that name, so later duplicates are ignored.
                // When no device matches, the loop is skipped and an empty list is still assigned
                // below.
                if (outModel.Devices.IsNotEmpty() && outModel.Devices.Exists(m => m.DeviceName == retModel.DeviceName))
                {
                    foreach (MsgTagColorMatchingModel colorMatchings in outModel.Devices.Find(m => m.DeviceName == retModel.DeviceName).ColorMatchings)
                    {
                        // Same format rule as elsewhere: CDATA values are parsed inline, and all
                        // other values go through GetReadFileXmlDataToModel.
                        if (colorMatchings.DataFormatKbn == MessageConst.MessageDataFormatKbn.Cdata)
                        {
                            retWorkColorInfos.Add(xmlCls.GetXmlDataToModel<ColorMatchingModel>(colorMatchings.Value));
                        }
                        else
                        {
                            retWorkColorInfos.Add(xmlCls.GetReadFileXmlDataToModel<ColorMatchingModel>(colorMatchings.Value));
                        }
                    }
                }
                // Entries with the higher IsDefault value come first, and ties are ordered by
                // FileName ascending. For example, a default entry "Z" precedes non-default
                // entries "A" and "B".
                retModel.ColorMatchings = retWorkColorInfos.OrderByDescending(m => m.IsDefault).ThenBy(m => m.FileName).ToList();
            }
            else
            {
                // On a non-OK result only Error is copied, and ColorMatchings keeps its earlier
                // value.
                retModel.Error = outModel.Error;
            }
        }

        /// <summary>
        /// 受信メッセージモデルの値を設定を行います。
        /// </summary>
        /// <param name="retModel"></param>
        /// <param name="msgModel"></param>
        private void SetReceiveModelColorCharts(ReceiveMessageModel retModel, MessageModel msgModel)
        {
            // Unlike color matchings, charts are not filtered by device. The reply itself supplies
            // DeviceName and ColorSpace, and an OK result overwrites retModel.DeviceName with
            // them.
            ReceiveMsgGetColorChartCnvModel outModel = xmlCls.GetXmlDataToModel<ReceiveMsgGetColorChartCnvModel>(msgModel.Data);
            List<ColorChartModel> retWorkColorInfos = new List<ColorChartModel>();
            if (msgModel.Header.ResultKbn == MessageConst.MessageResultKbn.OK)
            {
                if (outModel.ColorCharts.IsNotEmpty())
                {
                    foreach (MsgTagColorChartModel colorCharts in outModel.ColorCharts)
                    {
                        if (colorCharts.DataFormatKbn == MessageConst.MessageDataFormatKbn.Cdata)
                        {
                            retWorkColorInfos.Add(xmlCls.GetXmlDataToModel<ColorChartModel>(colorCharts.Value));
                        }
                        else
                        {
                            retWorkColorInfos.Add(xmlCls.GetReadFileXmlDataToModel<ColorChartModel>(colorCharts.Value));
                        }
                    }
                }
                // These values are copied even when the chart list is empty, as long as the result
                // is OK.
                retModel.ColorSpace = outModel.ColorSpace;
                retModel.DeviceName = outModel.DeviceName;
                retModel.ColorCharts = retWorkColorInfos.OrderByDescending(m => m.IsDefault).ThenBy(m => m.FileName).ToList();
            }
            else
            {
                retModel.Error = outModel.Error;
            }
        }

        /// <summary>
        /// 受信メッセージモデルの値を設定を行います。
        /// </summary>
        /// <param name="retModel"></param>
        /// <param name="msgModel"></param>
        private void SetReceiveModelCalibration(ReceiveMessageModel retModel, MessageModel msgModel)
        {
            // Both an OK result and at least one device entry are required. Otherwise nothing is
            // assigned, not even Error.
            ReceiveMsgGetCalibrationCnvModel outModel = xmlCls.GetXmlDataToModel<ReceiveMsgGetCalibrationCnvModel>(msgModel.Data);
            List<MsgTagCalibrationInfoModel> calibrationInfos = new List<MsgTagCalibrationInfoModel>();
            if (msgModel.Header.ResultKbn == MessageConst.MessageResultKbn.OK
                && outModel.CalibrationDeviceDatas.IsNotEmpty())
            {
                foreach (MsgTagCalibrationInfoModel calibrationInfo in outModel.CalibrationDeviceDatas)
                {
                    calibrationInfos.Add(calibrationInfo);
                }

                // 該当デバイスの色変換設定情報
                if (calibrationInfos.IsNotEmpty())
                {
                    // Rebuilds the tag hierarchy device → profile → detail as model objects. Add
                    // is called on the child lists of freshly created objects, so their
                    // constructors must create those lists.
                    CalibrationDataModel retWorkCalib = new CalibrationDataModel();
                    foreach (MsgTagCalibrationInfoModel calibrationInfo in calibrationInfos)
                    {
                        CalibrationDeviceModel workDevice = new CalibrationDeviceModel();
                        foreach (MsgTagCalibrationDeviceProfileModel profileInfo in calibrationInfo.CalibrationDeviceProfiles)
                        {
                            CalibrationDataInfoModel workCalib = new CalibrationDataInfoModel();
                            foreach (MsgTagCalibrationDetailModel detailInfo in profileInfo.CalibrationDetails)
                            {
                                CalibrationDetailModel workDetail = new CalibrationDetailModel();
                                workDetail.StandardNo = detailInfo.StandardNo;
                                workDetail.CalibrationNo = detailInfo.CalibrationNo;
                                workDetail.CreateDate = detailInfo.CreateDate;
                                workDetail.Description = detailInfo.Description;

                                // DeviceProfileName is set only inside the detail loop, so a
                                // profile with no details is added without a name.
                                workCalib.DeviceProfileName = profileInfo.DeviceProfileName;
                                workCalib.CalibrationDetails.Add(workDetail);
                            }

                            // Likewise, DeviceName is set only inside the profile loop, so a
                            // device with no profiles is added without a name.
                            workDevice.DeviceName = calibrationInfo.DeviceName;
                            workDevice.CalibrationDeviceProfiles.Add(workCalib);
                        }

                        retWorkCalib.CalibrationDeviceDatas.Add(workDevice);
                    }

                    retModel.CalibrationDataInfo = retWorkCalib;
                }
            }
        }

        /// <summary>
        /// 受信メッセージモデルの値を設定を行います。
        /// </summary>
        /// <param name="retModel"></param>
        /// <param name="msgModel"></param>
        private void SetReceiveModelOptiScoutCutConditions(ReceiveMessageModel retModel, MessageModel msgModel)
        {
            // This method and the media-size method also test outModel for null. A null result
            // from deserialization falls to the else branch instead of throwing.
            ReceiveMsgGetOptiScoutCutConditionModel outModel = xmlCls.GetXmlDataToModel<ReceiveMsgGetOptiScoutCutConditionModel>(msgModel.Data);
            List<OptiScoutCutConditionModel> retOptiScoutCutConditions = new List<OptiScoutCutConditionModel>();
            if (msgModel.Header.ResultKbn == MessageConst.MessageResultKbn.OK
                && outModel != null)
            {
                if (outModel.OptiScoutCutConditions.IsNotEmpty())
                {
                    foreach (MsgTagOptiScoutCutConditionModel optiScoutCutConditions in outModel.OptiScoutCutConditions)
                    {
                        if (optiScoutCutConditions.DataFormatKbn == MessageConst.MessageDataFormatKbn.Cdata)
                        {
                            retOptiScoutCutConditions.Add(xmlCls.GetXmlDataToModel<OptiScoutCutConditionModel>(optiScoutCutConditions.Value));
                        }
                        else
                        {
                            retOptiScoutCutConditions.Add(xmlCls.GetReadFileXmlDataToModel<OptiScoutCutConditionModel>(optiScoutCutConditions.Value));
                        }
                    }
                }
                // The sort is by PresetName descending, so "Preset2" precedes "Preset1". An OK
                // reply with no entries assigns an empty list.
                retModel.optiScoutCutConditionModels = retOptiScoutCutConditions.OrderByDescending(m => m.PresetName).ToList();
            }
            else
            {
                // The null-conditional operator means an OK header with a null outModel sets Error
                // to null.
                retModel.Error = outModel?.Error;
            }
        }

        /// <summary>
        /// 受信メッセージモデルの値を設定を行います。
        /// </summary>
        /// <param name="retModel"></param>
        /// <param name="msgModel"></param>
        private void SetReceiveModelMultiMediaSizeParams(ReceiveMessageModel retModel, MessageModel msgModel)
        {
            // Media-size entries are filtered by Value rather than by the entry itself, and each
            // result takes its JobId from the wrapper entry.
            ReceiveMsgGetMultipleMediaPrintSizeModel outModel = xmlCls.GetXmlDataToModel<ReceiveMsgGetMultipleMediaPrintSizeModel>(msgModel.Data);
            List<MultipleMediaSizeModel> multipleMediaSizeModels = new List<MultipleMediaSizeModel>();
            if (msgModel.Header.ResultKbn == MessageConst.MessageResultKbn.OK
                && outModel != null)
            {
                if (outModel.MultipleMediaSizeParams.IsNotEmpty())
                {
                    foreach (MsgTagMultipleMediaSizeParamModel multipleMediaSizeParam in outModel.MultipleMediaSizeParams)
                    {
                        // A null Value skips the entry entirely. In the variable-data method, a
                        // null Value instead produces an empty model.
                        if (multipleMediaSizeParam.Value != null)
                        {
                            if (multipleMediaSizeParam.DataFormatKbn == MessageConst.MessageDataFormatKbn.Cdata)
                            {
                                MultipleMediaSizeModel workMultipleMediaSizeModel = xmlCls.GetXmlDataToModel<MultipleMediaSizeModel>(multipleMediaSizeParam.Value);
                                // The wrapper's JobId overwrites any JobId set by the deserialized
                                // XML, and the same happens in the non-CDATA branch.
                                workMultipleMediaSizeModel.JobId = multipleMediaSizeParam.JobId;
                                multipleMediaSizeModels.Add(workMultipleMediaSizeModel);
                            }
                            else
                            {
                                MultipleMediaSizeModel workMultipleMediaSizeModel = xmlCls.GetReadFileXmlDataToModel<MultipleMediaSizeModel>(multipleMediaSizeParam.Value);
                                workMultipleMediaSizeModel.JobId = multipleMediaSizeParam.JobId;
                                multipleMediaSizeModels.Add(workMultipleMediaSizeModel);
                            }
                        }
                    }
                }
                // The results are ordered by JobId descending, for example "J2" before "J1". An OK
                // reply with no usable entries assigns an empty list.
                retModel.MultipleMediaSizeModels = multipleMediaSizeModels.OrderByDescending(m => m.JobId).ToList();
            }
            else
            {
                retModel.Error = outModel?.Error;
            }
        }

        /// <summary>
        /// 送信モデルの作成
        /// </summary>
        /// <param name="mngModel">モデル管理</param>
        /// <returns></returns>
        public SendMessageModel CreateSendMsgModelExecRipOnly(ModelManagementModel mngModel)
        {
            // ジョブID
            List<string> JobIds = new List<string>();

            // ジョブ情報
            List<MsgTagJobModel> WkJobs = new List<MsgTagJobModel>();
            // Parent job ids are collected in the order of Execute.ParentJobs, and duplicates are
            // kept.
            foreach (ParentJobsModelModel Parent in mngModel.MsgArgInfo.Execute.ParentJobs)
            {
                JobIds.Add(Parent.ParentJob);
            }

            foreach (string WkJobId in JobIds)
            {
                // Each job tag in the RIP-only request carries only its id, built from the same
                // list so that both lists line up one to one.
                MsgTagJobModel WkJobModel = new MsgTagJobModel { JobId = WkJobId };
                WkJobs.Add(WkJobModel);
            }

            // send変数
            SendMessageModel SendModel = new SendMessageModel
            {
                DeviceName = mngModel.DeviceRegisterInfo.DeviceName,
                ParentMessageKbn = mngModel.MsgArgInfo.Execute.MsgKbn,
                MessageKbn = mngModel.MsgArgInfo.Execute.MsgKbn,
                JobIds = JobIds,
                RipOnly = new SendMsgExecRipOnlyCnvModel
                {
                    RipMode = mngModel.MsgArgInfo.Execute.RipMode,
                    Jobs = WkJobs
                }
            };

            // Both ParentMessageKbn and MessageKbn take Execute.MsgKbn. Only RipOnly is filled,
            // with RipMode and the jobs, and CreateDataTagExecRipOnly serializes that sub-model.
            return SendModel;
        }

        /// <summary>
        /// 送信データタグの作成
        /// </summary>
        /// <param name="sendModel">send変数</param>
        /// <returns></returns>
        public String CreateDataTagExecRipOnly(SendMessageModel sendModel)
        {
            // モデル→XMLの変換実施
            string sendMsg = this.xmlCls.CreateModelToXmlString<SendMsgExecRipOnlyCnvModel>(sendModel.RipOnly, false);
            // Only sendModel.RipOnly is serialized, and the string from SubstringDataTag is what
            // this method returns. A model built by another creator leaves RipOnly unset here.
            sendMsg = this.xmlCls.SubstringDataTag(sendMsg);

            return sendMsg;
        }

        /// <summary>
        /// RIPのみ実行で使用する受信データの取得を行います。
        /// </summary>
        /// <param name="msgModel"></param>
        public ReceiveMessageModel GetParamExecRipOnly(MessageModel msgModel)
        {
            // A fresh model is created per call, and the reply's header result is not consulted in
            // this method.
            ReceiveMessageModel retModel = new ReceiveMessageModel();

            // メッセージ変換
            ReceiveMsgExecRipOnlyCnvModel outModel = xmlCls.GetXmlDataToModel<ReceiveMsgExecRipOnlyCnvModel>(msgModel.Data);

            //--返却変数--
            if (outModel.UniqueJobIds.IsNotEmpty())
            {
                // Each unique job becomes a tuple of id, ExecSequential and its inner job ids. For
                // example, id "U1" with jobs "J1" and "J2" gives ("U1", ExecSequential, ["J1",
                // "J2"]). ExecUniqueJobIds must already exist, since Add is called on it.
                foreach (ReceiveMsgExecRipOnlyDetailModel uniqueJob in outModel.UniqueJobIds)
                {
                    List<string> innerJobIds = new List<string>();
                    foreach (MsgTagJobModel job in uniqueJob.Jobs)
                    {
                        innerJobIds.Add(job.JobId);
                    }
                    Tuple<string, CmnConst.JobExecuteFlagKbn, List<string>> uniqueJobIds =
                        new Tuple<string, CmnConst.JobExecuteFlagKbn, List<string>>(uniqueJob.Id, CmnConst.JobExecuteFlagKbn.ExecSequential, innerJobIds);
                    retModel.ExecUniqueJobIds.Add(uniqueJobIds);
                }
            }

            //その他変数
            retModel.Error = outModel.Error;

            // Error is copied from the reply whether or not any unique jobs were present.
            return retModel;
        }

        /// <summary>
        /// 送信モデルの作成
        /// </summary>
        /// <param name="mngModel">モデル管理</param>
        /// <returns></returns>
        public SendMessageModel CreateSendMsgModelExecPrintOnly(ModelManagementModel mngModel)
        {
            // ジョブID
            List<string> JobIds = new List<string>();

            // ジョブ情報
            List<MsgTagExecFileOutputModel> WkJobs = new List<MsgTagExecFileOutputModel>();
            // A single pass fills both lists. Each job tag also carries its print and cut output
            // directories from the parent entry.
            foreach (ParentJobsModelModel Parent in mngModel.MsgArgInfo.Execute.ParentJobs)
            {
                JobIds.Add(Parent.ParentJob);
                MsgTagExecFileOutputModel WkJobModel = new MsgTagExecFileOutputModel
                {
                    JobId = Parent.ParentJob,
                    PrintExecFileOutput = Parent.PrintFileOutputDirectory,
                    CutExecFileOutput = Parent.CutFileOutputDirectory
                };
                // Job tags are added in ParentJobs order, matching JobIds index by index.
                WkJobs.Add(WkJobModel);
            }

            // send変数
            SendMessageModel SendModel = new SendMessageModel
            {
                DeviceName = mngModel.DeviceRegisterInfo.DeviceName,
                ParentMessageKbn = mngModel.MsgArgInfo.Execute.MsgKbn,
                MessageKbn = mngModel.MsgArgInfo.Execute.MsgKbn,
                JobIds = JobIds,
                PrintOnly = new SendMsgExecPrintOnlyModel
                {
                    Jobs = WkJobs,
                    DeleteRipped = mngModel.MsgArgInfo.Execute.DeleteRipped,
                    DeleteJob = mngModel.MsgArgInfo.Execute.DeleteJob,
                    XyCutterMarkPrint = mngModel.MsgArgInfo.Execute.XyCutterMarkPrint
                }
            };

            // PrintOnly receives the jobs plus the DeleteRipped, DeleteJob and XyCutterMarkPrint
            // options. It is the only sub-model set, and CreateDataTagExecPrintOnly reads it.
            return SendModel;
        }

        /// <summary>
        /// 送信データタグの作成
        /// </summary>
        /// <param name="sendModel">send変数</param>
        /// <returns></returns>
        public String CreateDataTagExecPrintOnly(SendMessageModel sendModel)
        {
            // モデル→XMLの変換実施
            string sendMsg = this.xmlCls.CreateModelToXmlString<SendMsgExecPrintOnlyModel>(sendModel.PrintOnly, false);
            // Only sendModel.PrintOnly is serialized, so the model must come from
            // CreateSendMsgModelExecPrintOnly.
            sendMsg = this.xmlCls.SubstringDataTag(sendMsg);

            return sendMsg;
        }

        /// <summary>
        /// 印刷のみ実行で使用する受信データの取得を行います。
        /// </summary>
        /// <param name="msgModel"></param>
        public ReceiveMessageModel GetParamExecPrintOnly(MessageModel msgModel)
        {
            // Parsing follows the same steps as GetParamExecRipOnly, with the print-only reply
            // types. Every unique job is marked ExecSequential.
            ReceiveMessageModel retModel = new ReceiveMessageModel();

            // メッセージ変換
            ReceiveMsgExecPrintOnlyCnvModel outModel = xmlCls.GetXmlDataToModel<ReceiveMsgExecPrintOnlyCnvModel>(msgModel.Data);

            //--返却変数--
            if (outModel.UniqueJobIds.IsNotEmpty())
            {
                // Inner job ids keep the reply's order, and an empty Jobs list gives a tuple with
                // an empty list.
                foreach (ReceiveMsgExecPrintOnlyDetailModel uniqueJob in outModel.UniqueJobIds)
                {
                    List<string> innerJobIds = new List<string>();
                    foreach (MsgTagJobModel job in uniqueJob.Jobs)
                    {
                        innerJobIds.Add(job.JobId);
                    }
                    Tuple<string, CmnConst.JobExecuteFlagKbn, List<string>> uniqueJobIds =
                        new Tuple<string, CmnConst.JobExecuteFlagKbn, List<string>>(uniqueJob.Id, CmnConst.JobExecuteFlagKbn.ExecSequential, innerJobIds);
                    retModel.ExecUniqueJobIds.Add(uniqueJobIds);
                }
            }

            //その他変数
            retModel.Error = outModel.Error;

            // Error is copied unconditionally before returning, as in the RIP-only version.
            return retModel;
        }

        /// <summary>
        /// 送信モデルの作成
        /// </summary>
        /// <param name="mngModel">モデル管理</param>
        /// <returns></returns>
        public SendMessageModel CreateSendMsgModelExecCutOnly(ModelManagementModel mngModel)
        {
            // ジョブID
            List<string> JobIds = new List<string>();

            // ジョブ情報
            List<MsgTagExecFileOutputModel> WkJobs = new List<MsgTagExecFileOutputModel>();
            // The request has the same shape as print-only. Both the print and the cut output
            // directories are sent for each job.
            foreach (ParentJobsModelModel Parent in mngModel.MsgArgInfo.Execute.ParentJobs)
            {
                JobIds.Add(Parent.ParentJob);
                MsgTagExecFileOutputModel WkJobModel = new MsgTagExecFileOutputModel
                {
                    JobId = Parent.ParentJob,
                    PrintExecFileOutput = Parent.PrintFileOutputDirectory,
                    CutExecFileOutput = Parent.CutFileOutputDirectory
                };
                WkJobs.Add(WkJobModel);
            }

            // send変数
            SendMessageModel SendModel = new SendMessageModel
            {
                DeviceName = mngModel.DeviceRegisterInfo.DeviceName,
                ParentMessageKbn = mngModel.MsgArgInfo.Execute.MsgKbn,
                MessageKbn = mngModel.MsgArgInfo.Execute.MsgKbn,
                JobIds = JobIds,
                CutOnly = new SendMsgExecCutOnlyModel
                {
                    Jobs = WkJobs,
                    DeleteRipped = mngModel.MsgArgInfo.Execute.DeleteRipped,
                    DeleteJob = mngModel.MsgArgInfo.Execute.DeleteJob,
                    Rotate = mngModel.MsgArgInfo.Execute.Rotate
                }
            };

            // CutOnly carries Rotate where print-only carries XyCutterMarkPrint. The delete
            // options and jobs are copied in the same way.
            return SendModel;
        }
    }
}
