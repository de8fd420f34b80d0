/*
 * Builds outgoing messages and reads their replies for device control, print job resume, and the
 * MWS device upload, job upload, job grouping and grouping release exchanges. Each exchange
 * follows the same path. A CreateSendMsgModel method fills a SendMessageModel from the
 * ModelManagementModel or from arguments. A CreateDataTag method then serializes part of that
 * model with xmlCls.CreateModelToXmlString and cuts it down to the data part with
 * SubstringDataTag. A Get or GetParam method deserializes a reply's Data with
 * xmlCls.GetXmlDataToModel and maps it into a ReceiveMessageModel. Each CreateDataTag method reads
 * properties that only the matching CreateSendMsgModel call sets, so the two must run in that
 * order on the same model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using cmnDataClassBases.Cls;
using cmnDataClassBases.Extension;
using cmnUiBases.Cls;
using cmnUiBases.Const;
using cmnUiBases.Model;
using cmnUiBases.MsgModel;

namespace msgUiControl.Proc
{
    public partial class ProcMsgDetail
    {
        /// <summary>
        /// デバイス制御要求通知(7101)　送信モデル設定
        /// </summary>
        /// <param name="mngModel"></param>
        /// <returns></returns>
        public SendMessageModel CreateSendMsgModelRequestDeviceControl(ModelManagementModel mngModel)
        {
            // Parent and child message kinds are both RequestDeviceControl, and the reply data
            // format comes from startInfo.UnitUi.MsgDataFormat. mngModel.DeviceRegisterInfo is
            // dereferenced here, so it must not be null.
            var sendModel = new SendMessageModel
            {
                ParentMessageKbn = MessageConst.MessageKbn.RequestDeviceControl, //親メッセージ種別
                MessageKbn = MessageConst.MessageKbn.RequestDeviceControl, //メッセージ種別
                ResFormatKbn = startInfo.UnitUi.MsgDataFormat, //応答データ形式区分
                DeviceName = mngModel.DeviceRegisterInfo.DeviceName, // デバイス名
            };

            //デバイス制御要求通知(7101)
            sendModel.RequestDeviceControl = new SendMsgRequestDeviceControlCnvModel();
            // The device name is repeated inside the converted model because
            // CreateDataTagRequestDeviceControl serializes only RequestDeviceControl, not the
            // outer SendMessageModel.
            sendModel.RequestDeviceControl.DeviceName = sendModel.DeviceName ;
            // ヒータ設定
            if (mngModel.MsgArgInfo.RequestDeviceControl?.HeaterSetting != null )
            {
                // Because of the null-conditional on RequestDeviceControl, a missing request block
                // leaves both HeaterSetting and PinchRollerSetting null. Only the settings the
                // caller supplied are filled.
                sendModel.RequestDeviceControl.HeaterSetting = CreateSendMsgReqDevCtlAtHeater(mngModel.MsgArgInfo.RequestDeviceControl.HeaterSetting);
            }

            // ピンチローラ 圧力設定
            if (mngModel.MsgArgInfo.RequestDeviceControl?.PinchRollerSetting != null)
            {
                // CreateSendMsgReqDevCtlAtPinchRoller dereferences its argument without a null
                // check, so this guard is what keeps it from being called with null.
                sendModel.RequestDeviceControl.PinchRollerSetting = CreateSendMsgReqDevCtlAtPinchRoller(mngModel.MsgArgInfo.RequestDeviceControl.PinchRollerSetting);
            }

            return sendModel;
        }

        /// <summary>
        /// 要求デバイス制御送信ー＞ヒータ情報コンバートモデル作成
        /// </summary>
        /// <param name="HeaterSetting"></param>
        /// <returns></returns>
        private SendMsgReqDevCtlAtHeaterCnvModel CreateSendMsgReqDevCtlAtHeater(MsgArgReqDevCtrlAtHeater HeaterSetting)
        {
            // A model is returned even for a null argument, so the caller always gets an object;
            // in that case all five heater values are null.
            SendMsgReqDevCtlAtHeaterCnvModel cnv = new SendMsgReqDevCtlAtHeaterCnvModel();

            if (HeaterSetting == null)
            {
                return cnv;
            }

            // double?(int) -> string
            if (HeaterSetting.Haeter1.HasValue)
            {
                // Each nullable heater value becomes its text form, so a value of 45 becomes "45".
                // A missing value stays null, which keeps it apart from any value that was set.
                cnv.Haeter1 = HeaterSetting.Haeter1.ToString();
            }
            else
            {
                cnv.Haeter1 = null;
            }

            // double?(int) -> string
            if (HeaterSetting.Haeter2.HasValue)
            {
                cnv.Haeter2 = HeaterSetting.Haeter2.ToString();
            }
            else
            {
                cnv.Haeter2 = null;
            }

            // double?(int) -> string
            if (HeaterSetting.Haeter3.HasValue)
            {
                cnv.Haeter3 = HeaterSetting.Haeter3.ToString();
            }
            else
            {
                cnv.Haeter3 = null;
            }

            // double?(int) -> string
            if (HeaterSetting.Haeter4.HasValue)
            {
                cnv.Haeter4 = HeaterSetting.Haeter4.ToString();
            }
            else
            {
                cnv.Haeter4 = null;
            }

            // double?(int) -> string
            if (HeaterSetting.Haeter5.HasValue)
            {
                cnv.Haeter5 = HeaterSetting.Haeter5.ToString();
            }
            else
            {
                cnv.Haeter5 = null;
            }

            return cnv;
        }

        /// <summary>
        /// 要求デバイス制御送信ー＞ピンチローラ圧力設定モデル作成
        /// </summary>
        /// <param name="pinchRoller"></param>
        /// <returns></returns>
        private SendMsgReqDevCtlAtPinchRollerCnvModel CreateSendMsgReqDevCtlAtPinchRoller(MsgArgReqDevCtrlAtPinchRoller pinchRoller)
        {
            SendMsgReqDevCtlAtPinchRollerCnvModel cnv = new SendMsgReqDevCtlAtPinchRollerCnvModel();

            // Each of the five pressure values is converted with ?.ToString(). A value of 3
            // becomes "3" and an unset value stays null, the same result the heater conversion
            // gets with explicit branches.
            cnv.PinchRollerPressurePrintMode = pinchRoller.PinchRollerPressurePrintMode?.ToString();
            cnv.PinchRollerPressurePrint= pinchRoller.PinchRollerPressurePrint?.ToString();
            cnv.PinchRollerPressureCutMode = pinchRoller.PinchRollerPressureCutMode?.ToString();
            cnv.PinchRollerPressureCutEnds = pinchRoller.PinchRollerPressureCutEnds?.ToString();
            cnv.PinchRollerPressureCutInner = pinchRoller.PinchRollerPressureCutInner?.ToString();

            return cnv;
        }

        /// <summary>
        /// モデル⇒XMLデータ変換
        /// </summary>
        /// <param name="sendModel">LAIJ⇒MCモデル</param>
        /// <returns>送受信用XMLデータ</returns>
        public string CreateDataTagRequestDeviceControl(SendMessageModel sendModel)
        {
            // The XML declaration is kept (noDeclarationFlg: false); SubstringDataTag then drops it
            // and the root element.
            string xmlData = xmlCls.CreateModelToXmlString(sendModel.RequestDeviceControl, noDeclarationFlg: false);

            // Only the root's inner XML is kept; CreateSendMsg puts it between <Data> and </Data>.
            xmlData = xmlCls.SubstringDataTag(xmlData); // イベント通知時のデータ部のタグを除去

            return xmlData;
        }

        /// <summary>
        /// デバイス制御要求受信（7001）のデータ部より受信モデルを設定
        /// </summary>
        /// <param name="msgModel"></param>
        /// <returns></returns>
        public ReceiveMessageModel GetRequestDeviceControl(MessageModel msgModel)
        {
            ReceiveMessageModel rcvModel = new ReceiveMessageModel();

            // イベント通知メッセージをモデルに変換（ただしINIが独自定義のモデルに変換）
            ReceiveMsgRequestDeviceControlCnvModel recvModel = xmlCls.GetXmlDataToModel<ReceiveMsgRequestDeviceControlCnvModel>(msgModel.Data);


            // The data part is deserialized before the header result is checked. The device name
            // and the per-setting results are copied only on an OK header; otherwise
            // RequestDeviceControl stays null on the returned model.
            if (msgModel.Header.ResultKbn == MessageConst.MessageResultKbn.OK)
            {
                rcvModel.DeviceName = recvModel.DeviceName;    // デバイス名
                rcvModel.RequestDeviceControl = new ReceiveMsgRequestDeviceControlModel();
                if (recvModel.HeaterSetting != null)
                {
                    // A setting absent from the reply is left unset, and a present one is
                    // converted to a result kind with MessageConst.GetMsgResultKbn.
                    rcvModel.RequestDeviceControl.HeaterSetting = MessageConst.GetMsgResultKbn(recvModel.HeaterSetting);
                }
                if (recvModel.PinchRollerSetting != null)
                {
                    rcvModel.RequestDeviceControl.PinchRollerSetting = MessageConst.GetMsgResultKbn(recvModel.PinchRollerSetting);
                }
            }


            // Error is copied whatever the header result, so a reply that is not OK still passes
            // on the Error from its data part.
            rcvModel.Error = recvModel.Error;    // 異常情報
            return rcvModel;
        }

        /// <summary>
        /// 印刷ジョブ再開通知(7131)　送信モデル設定
        /// </summary>
        /// <param name="mngModel"></param>
        /// <returns></returns>
        public SendMessageModel CreateSendMsgModelPrintJobResume(ModelManagementModel mngModel)
        {
            var sendModel = new SendMessageModel
            {
                ParentMessageKbn = MessageConst.MessageKbn.PrintJobResume, //親メッセージ種別
                MessageKbn = MessageConst.MessageKbn.PrintJobResume, //メッセージ種別
                ResFormatKbn = startInfo.UnitUi.MsgDataFormat, //応答データ形式区分
                DeviceName = mngModel.DeviceRegisterInfo.DeviceName, // デバイス名
            };

            //印刷ジョブ再開通知(7131)
            sendModel.PrintJobResume = new SendMsgPrintJobResumeCnvModel();
            sendModel.PrintJobResume.Devices = new List<SendMsgPrintJobResumeDeviceCnvModel>();
            // The message holds a list of devices, but this builder puts exactly one entry in it:
            // the registered device, with the lamp display position taken from
            // MsgArgInfo.LampPausedRestart.
            var element = new SendMsgPrintJobResumeDeviceCnvModel
            {
                DeviceName = sendModel.DeviceName,
                reDispLampPosition = mngModel.MsgArgInfo.LampPausedRestart.DispCheckLamp
            };
            sendModel.PrintJobResume.Devices.Add(element);

            return sendModel;
        }

        /// <summary>
        /// モデル⇒XMLデータ変換
        /// </summary>
        /// <param name="sendModel">LAIJ⇒MCモデル</param>
        /// <returns>送受信用XMLデータ</returns>
        public string CreateDataTagPrintJobResume(SendMessageModel sendModel)
        {
            // This uses the same two steps as CreateDataTagRequestDeviceControl, applied to the
            // PrintJobResume model built by CreateSendMsgModelPrintJobResume.
            string xmlData = xmlCls.CreateModelToXmlString(sendModel.PrintJobResume, noDeclarationFlg: false);

            xmlData = xmlCls.SubstringDataTag(xmlData); // イベント通知時のデータ部のタグを置換

            return xmlData;
        }

        /// <summary>
        /// 印刷ジョブ再開通知(7031)のデータ部より受信モデルを設定
        /// </summary>
        /// <param name="msgModel"></param>
        /// <returns></returns>
        public ReceiveMessageModel GetPrintJobResume(MessageModel msgModel)
        {
            ReceiveMessageModel rcvModel = new ReceiveMessageModel();

            // A null or empty data part skips deserialization and returns a blank model with no
            // device names and no error.
            if (!string.IsNullOrEmpty(msgModel.Data))
            {
                // イベント通知メッセージをモデルに変換（ただしINIが独自定義のモデルに変換）
                ReceiveMsgPrintJobResumeCnvModel recvModel = xmlCls.GetXmlDataToModel<ReceiveMsgPrintJobResumeCnvModel>(msgModel.Data);

                if (msgModel.Header.ResultKbn == MessageConst.MessageResultKbn.OK)
                {
                    // Only on an OK header, DeviceName holds the first device and DeviceNames
                    // holds all of them in reply order. For devices "A" and "B" that gives "A" and
                    // ["A","B"]; with no devices, DeviceName is null.
                    rcvModel.DeviceName = recvModel.Devices.Select(m => m.DeviceName).FirstOrDefault();    // 先頭のデバイス名
                    rcvModel.DeviceNames = recvModel.Devices.Select(m => m.DeviceName).ToList();    // 全つのデバイス名
                }

                // Error is set from the data part even when the header result is not OK.
                rcvModel.Error = recvModel.Error;    // 異常情報
            }

            return rcvModel;
        }

        /// <summary>
        /// MWS操作履歴出力（6101）　送信モデル設定
        /// </summary>
        /// <param name="deviceNames"></param>
        /// <returns></returns>
        public SendMessageModel CreateSendMsgModelUploadDevicesoMWS(List<string> deviceNames)
        {
            // Unlike the other builders, this one sets no ResFormatKbn or device name and fills
            // only DeviceNames, the list CreateDataTagUploadDevicesToMWS iterates.
            var sendModel = new SendMessageModel
            {
                ParentMessageKbn = MessageConst.MessageKbn.UploadDevicesToMWS,    //親メッセージ種別
                MessageKbn = MessageConst.MessageKbn.UploadDevicesToMWS,  //メッセージ種別
                DeviceNames = deviceNames // デバイス名
            };

            return sendModel;
        }

        /// <summary>
        /// MWS操作履歴出力モデル(SedMessageModel)⇒[MWS操作履歴出力モデル](6101)変換
        /// </summary>
        /// <param name="sendModel">LAIJ⇒MCモデル</param>
        /// <returns>送受信用XMLデータ</returns>
        public string CreateDataTagUploadDevicesToMWS(SendMessageModel sendModel)
        {
            var req = new SendMsgUploadDevicesToMWS();

            // デバイス情報設定
            foreach (var deviceName in sendModel.DeviceNames)
            {
                // One device element is added per name, in the order given. An empty list yields a
                // request with no device elements, and a null list makes the foreach throw.
                var tmpData = new MsgTagSendMsgDevices { DeviceName = deviceName };

                req.Devices.Add(tmpData);
            }

            string xmlData = xmlCls.CreateModelToXmlString(req, noDeclarationFlg: false);

            xmlData = xmlCls.SubstringDataTag(xmlData); // イベント通知時のデータ部のタグを置換

            return xmlData;
        }

        /// <summary>
        /// パラメータ情報操作履歴出力送信(6111)のデータ部から受信モデルを設定
        /// </summary>
        /// <param name="msgModel">送受信用XMLデータ</param>
        /// <returns></returns>
        public ReceiveMessageModel GetParamUploadDevicesToMWS(MessageModel msgModel)
        {
            ReceiveMessageModel rcvModel = new ReceiveMessageModel();

            // MWSデバイス情報応答(6111)
            var recvModel = xmlCls.GetXmlDataToModel<ReceiveMsgUploalDevicesToMWS>(msgModel.Data);

            // mwsDeviceModel is created before the null check, so callers always get it.
            // registerStatus stays unset when deserialization returns null.
            rcvModel.mwsDeviceModel = new ReceiveMsgMWSDeviceModel();

            if (recvModel != null)
            {
                rcvModel.Error = recvModel.Error;   // 異常情報

                rcvModel.mwsDeviceModel.registerStatus = new Dictionary<string, string>();

                foreach (MsgTagReceiveMsgDevices device in recvModel.Devices)
                {
                    // Entries are keyed by device name. A reply naming the same device twice makes
                    // Dictionary.Add throw ArgumentException, and a null name throws
                    // ArgumentNullException.
                    rcvModel.mwsDeviceModel.registerStatus.Add(device.DeviceName, device.registerStatus);
                }
            }

            return rcvModel;
        }

        /// <summary>
        /// MWS登録情報出力（6103）　送信モデル設定
        /// </summary>
        /// <param name="mngModel"></param>
        /// <param name="ExecPredictRip"></param>
        /// <returns></returns>
        public SendMessageModel CreateSendMsgModelUploadJobsToMWS(ModelManagementModel mngModel, bool ExecPredictRip = false)
        {
            var sendModel = new SendMessageModel
            {
                DeviceName = mngModel.DeviceRegisterInfo.DeviceName,
                ParentMessageKbn = MessageConst.MessageKbn.UploadJobsToMWS,    //親メッセージ種別
                MessageKbn = MessageConst.MessageKbn.UploadJobsToMWS,  //メッセージ種別
                JobIds = mngModel.UploadToMWSJobs, // ジョブID一覧
            };

            // ExecPredictRip is carried on the UploadJobsToMWS model, which
            // CreateDataTagUploadJobsToMWS later takes as its request object; it defaults to
            // false.
            sendModel.UploadJobsToMWS = new SendMsgUploadJobsToMWS { ExecPredictRip = ExecPredictRip };

            return sendModel;
        }

        /// <summary>
        /// MWS登録情報出力モデル(SedMessageModel)⇒[MWS登録情報出力モデル](6103)変換
        /// </summary>
        /// <param name="sendModel">LAIJ⇒MCモデル</param>
        /// <returns>送受信用XMLデータ</returns>
        public string CreateDataTagUploadJobsToMWS(SendMessageModel sendModel)
        {
            var req = sendModel.UploadJobsToMWS;
            // The request is the object held by sendModel, not a new instance. The device name and
            // job entries added here are therefore written into sendModel.UploadJobsToMWS, and
            // each call appends the job IDs again.
            req.DeviceName = sendModel.DeviceName;

            // ジョブ情報設定
            foreach (var jobId in sendModel.JobIds)
            {
                var tmpData = new MsgTagJobModel { JobId = jobId };

                req.Jobs.Add(tmpData);
            }


            string xmlData = xmlCls.CreateModelToXmlString(req, noDeclarationFlg: false);

            xmlData = xmlCls.SubstringDataTag(xmlData); // イベント通知時のデータ部のタグを除去

            return xmlData;
        }

        /// <summary>
        /// パラメータ情報登録情報出力応答(6113)のデータ部から受信モデルを設定
        /// </summary>
        /// <param name="msgModel">送受信用XMLデータ</param>
        /// <returns></returns>
        public ReceiveMessageModel GetParamUploadJobsToMWS(MessageModel msgModel)
        {
            ReceiveMessageModel rcvModel = new ReceiveMessageModel();

            // As in GetPrintJobResume, an empty data part (no error jobs, no groups, no error) is
            // read as a normal reply with nothing to report.
            if (string.IsNullOrEmpty(msgModel.Data))
            {
                return rcvModel;
            }

            // MWS登録情報出力(6103)
            var recvModel = xmlCls.GetXmlDataToModel<ReceiveMsgUploadJobsToMWS>(msgModel.Data);

            // 処理対象ジョブが存在しない時
            rcvModel.JobIds = recvModel.ErrorJobs.Select(i => i.JobId).ToList();

            // 一意データ取得
            if (recvModel.UniqueJobIds.IsNotEmpty() == true)
            {
                // JobIds above lists the reply's error jobs. Here each unique-ID group is added as
                // a tuple whose first item is always false, paired with the group's Id and its
                // jobs.
                foreach (var item in recvModel.UniqueJobIds)
                {
                    Tuple<bool, string, List<MsgTagJobModel>> elm = new Tuple<bool, string, List<MsgTagJobModel>>(
                        false, // MWS登録判定にかかったジョブ
                        item.Id, //一意情報
                        item.Jobs //一意情報に紐づくジョブ
                    );
                    rcvModel.ExecResultUniqueJobIds.Add(elm);
                }
            }

            // エラー情報設定
            if (recvModel.Error != null)
            {
                // Error is assigned only when the reply carries one; otherwise the new model's own
                // value is left as it is.
                rcvModel.Error = recvModel.Error;   // 異常情報
            }

            return rcvModel;
        }

        /// <summary>
        /// ジョブグルーピング実行指示(6105)　送信モデル設定
        /// </summary>
        /// <param name="mngModel"></param>
        /// <returns></returns>
        public SendMessageModel CreateSendMsgModelJobGrouping(ModelManagementModel mngModel)
        {
            var sendModel = new SendMessageModel
            {
                DeviceName = mngModel.DeviceRegisterInfo.DeviceName,
                ParentMessageKbn = MessageConst.MessageKbn.JobGrouping,    // 親メッセージ種別
                MessageKbn = MessageConst.MessageKbn.JobGrouping,          // メッセージ種別
                JobIds = mngModel.SelectedJobs.Select(m => m.JobId).ToList() // ジョブID一覧
            };

            // The four alignment settings are copied from MsgArgInfo.Grouping into this model.
            // CreateDataTagJobGrouping copies them again into the converted model, and the job IDs
            // above keep the selection order.
            sendModel.JobGrouping = new SendMsgJobGroupingModel()
            {
                IsForceGroupingCheck = mngModel.MsgArgInfo.Grouping.IsForceGroupingCheck,
                ScanAlignValue = mngModel.MsgArgInfo.Grouping.ScanAlignValue,
                FeedAlignValue = mngModel.MsgArgInfo.Grouping.FeedAlignValue,
                ScaleRateAlignValue = mngModel.MsgArgInfo.Grouping.ScaleRateAlignValue
            };

            return sendModel;
        }

        /// <summary>
        /// MWS登録情報出力モデル(SedMessageModel)⇒[MWS登録情報出力モデル](6105)変換
        /// </summary>
        /// <param name="sendModel">LAIJ⇒MCモデル</param>
        /// <returns>送受信用XMLデータ</returns>
        public string CreateDataTagJobGrouping(SendMessageModel sendModel)
        {
            // The settings are read from sendModel.JobGrouping, so CreateSendMsgModelJobGrouping
            // must have run first; otherwise JobGrouping is null here.
            var req = new SendMsgJobGroupingCnvModel()
            {
                IsForceGroupingCheck = sendModel.JobGrouping.IsForceGroupingCheck,
                FeedAlignValue = sendModel.JobGrouping.FeedAlignValue,
                ScanAlignValue = sendModel.JobGrouping.ScanAlignValue,
                ScaleRateAlignValue = sendModel.JobGrouping.ScaleRateAlignValue
            };

            // ジョブ情報設定
            foreach (var jobId in sendModel.JobIds)
            {
                // Each job ID becomes one job element, in the order of sendModel.JobIds.
                var tmpData = new MsgTagJobModel { JobId = jobId };

                req.Jobs.Add(tmpData);
            }


            string xmlData = xmlCls.CreateModelToXmlString(req, noDeclarationFlg: false);

            xmlData = xmlCls.SubstringDataTag(xmlData); // イベント通知時のデータ部のタグを置換

            return xmlData;
        }

        /// <summary>
        /// ジョブグルーピング実行応答(6115)のデータ部から受信モデルを設定
        /// </summary>
        /// <param name="msgModel">送受信用XMLデータ</param>
        /// <returns></returns>
        public ReceiveMessageModel GetParamJobGrouping(MessageModel msgModel)
        {
            ReceiveMessageModel rcvModel = new ReceiveMessageModel();

            // ジョブグルーピング実行応答(6115)
            var recvModel = xmlCls.GetXmlDataToModel<ReceiveMsgJobGroupingModel>(msgModel.Data);

            // ProcessingInfo is always created with the reply's UID, even when the reply also
            // carries an error.
            ReceiveMsgProcessingInfoModel processingInfoModel = new ReceiveMsgProcessingInfoModel();
            processingInfoModel.UID = recvModel.UID;
            rcvModel.ProcessingInfo = processingInfoModel;

            // エラー情報設定
            if (recvModel.Error != null)
            {
                rcvModel.Error = recvModel.Error;   // 異常情報
            }
            return rcvModel;
        }


        /// <summary>
        /// グルーピング解除指示(6117)　送信モデル設定
        /// </summary>
        /// <param name="mngModel"></param>
        /// <returns></returns>
        public SendMessageModel CreateSendMsgModelReleaseJobGrouping(ModelManagementModel mngModel)
        {
            // Job IDs come from the selected jobs in their order, and they are the only values
            // CreateDataTagReleaseJobGrouping puts into the request.
            var sendModel = new SendMessageModel
            {
                DeviceName = mngModel.DeviceRegisterInfo.DeviceName,
                ParentMessageKbn = MessageConst.MessageKbn.ReleaseJobGrouping,    // 親メッセージ種別
                MessageKbn = MessageConst.MessageKbn.ReleaseJobGrouping,          // メッセージ種別
                JobIds = mngModel.SelectedJobs.Select(m => m.JobId).ToList() // ジョブID一覧
            };

            sendModel.JobGrouping = new SendMsgJobGroupingModel();

            return sendModel;
        }

        /// <summary>
        /// グルーピング解除指示(6117)モデル(SedMessageModel)⇒[MWS登録情報出力モデル](6117)変換
        /// </summary>
        /// <param name="sendModel">LAIJ⇒MCモデル</param>
        /// <returns>送受信用XMLデータ</returns>
        public string CreateDataTagReleaseJobGrouping(SendMessageModel sendModel)
        {
            var req = new SendMsgReleaseJobGroupingCnvModel();

            // ジョブ情報設定
            foreach (var jobId in sendModel.JobIds)
            {
                // Each selected job ID becomes one job element; with no selected jobs, the request
                // has no job elements.
                var tmpData = new MsgTagJobModel { JobId = jobId };

                req.Jobs.Add(tmpData);
            }


            string xmlData = xmlCls.CreateModelToXmlString(req, noDeclarationFlg: false);

            xmlData = xmlCls.SubstringDataTag(xmlData); // イベント通知時のデータ部のタグを置換

            return xmlData;
        }

        /// <summary>
        /// グルーピング解除指示応答(6117)のデータ部から受信モデルを設定
        /// </summary>
        /// <param name="msgModel">送受信用XMLデータ</param>
        /// <returns></returns>
        public ReceiveMessageModel GetParamReleaseJobGrouping(MessageModel msgModel)
        {
            ReceiveMessageModel rcvModel = new ReceiveMessageModel();

            // グルーピング解除指示応答(6117)
            var recvModel = xmlCls.GetXmlDataToModel<ReceiveMsgReleaseJobGroupingModel>(msgModel.Data);

            // As in GetParamJobGrouping, the UID is copied into a new ProcessingInfo whether or
            // not an error is reported.
            ReceiveMsgProcessingInfoModel processingInfoModel = new ReceiveMsgProcessingInfoModel();
            processingInfoModel.UID = recvModel.UID;
            rcvModel.ProcessingInfo = processingInfoModel;

            // エラー情報設定
            if (recvModel.Error != null)
            {
                rcvModel.Error = recvModel.Error;   // 異常情報
            }
            return rcvModel;
        }
    }
}
