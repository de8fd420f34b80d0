/*
 * Builds outgoing request messages and parses reply messages for several device operations:
 * execution-result retrieval, job arrangement and its release, job compositing and its release,
 * output deletion, and device information retrieval. Most operations follow the same path. A
 * CreateSendMsgModel method fills a SendMessageModel from arguments or a ModelManagementModel. A
 * CreateDataTag method copies that model into a converter model, serializes it with the class's
 * xmlCls member and trims the outer element. A GetParam method deserializes the reply's Data into
 * a ReceiveMessageModel. Each CreateDataTag method reads the fields its matching
 * CreateSendMsgModel method sets, so the two must be paired.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using cmnDataClassBases.Cls;
using cmnDataClassBases.Extension;
using cmnUiBases.Const;
using cmnUiBases.Model;
using cmnUiBases.MsgModel;

namespace msgUiControl.Proc
{
    /// <summary>
        /// メッセージ出力模様詳細処理クラス
    /// </summary>
    public partial class ProcMsgDetail
    {
        /// <summary>
        /// 出力模様の削除のメッセージに関するパラメータ情報を取得する
        /// </summary>
        /// <param name="msgModel">受信メッセージ</param>
        /// <returns>受信メッセージ</returns>
        public ReceiveMessageModel GetParamDeleteRip(MessageModel msgModel)
        {
            // The reply for output deletion only contributes its UID, as processing info, and its
            // error block; no job data and no result code are read.
            var retModel = new ReceiveMessageModel();

            // 受信メッセージをDataクラスにコンバート
            var receiveModel = xmlCls.GetXmlDataToModel<ReceiveMsgDeleteRipCnvModel>(msgModel.Data);

            // 処理情報
            retModel.ProcessingInfo = new ReceiveMsgProcessingInfoModel() { UID = receiveModel.UID };

            // エラー情報
            retModel.Error = receiveModel.Error;
            return retModel;
        }

        //#5625 Redmine  詳細情報の属性取得対応
        /// <summary>
        /// 実行結果取得のメッセージに関するパラメータ情報を取得する
        /// </summary>
        /// <param name="deviceName">機器名</param>
        /// <param name="parentMsgKbn">親メッセージ区分</param>
        /// <param name="uniqueJobId">ジョブID</param>
        /// <returns>送信メッセージ</returns>
        public SendMessageModel CreateSendMsgModelGetExecResult(string deviceName, MessageConst.MessageKbn parentMsgKbn,
            string uniqueJobId)
        {
            // 送信メッセージ
            var sendModel = new SendMessageModel();
            // 機器名
            sendModel.DeviceName = deviceName;
            // 親メッセージ区分
            sendModel.ParentMessageKbn = parentMsgKbn;
            // メッセージ区分
            sendModel.MessageKbn = MessageConst.MessageKbn.GetExecResult;
            // レスポンス形式
            sendModel.ResFormatKbn = startInfo.UnitUi.MsgDataFormat;
            // ジョブID
            sendModel.UniqueJobIds.Add(uniqueJobId);
            // The single job ID becomes the only entry in UniqueJobIds, so
            // CreateDataTagGetExecResult later emits exactly one job element for it.
            return sendModel;
        }

        //#5625 Redmine  詳細情報の属性取得対応
        /// <summary>
        /// 実行結果取得のメッセージに関するパラメータ情報を取得する
        /// </summary>
        /// <param name="deviceName">機器名</param>
        /// <param name="parentMsgKbn">親メッセージ区分</param>
        /// <param name="uniqueJobIds">ジョブID一覧</param>
        /// <returns>送信メッセージ</returns>
        public SendMessageModel CreateSendMsgModelGetExecResult(string deviceName, MessageConst.MessageKbn parentMsgKbn,
            List<string> uniqueJobIds)
        {
            // 送信メッセージ
            var sendModel = new SendMessageModel();
            // 機器名
            sendModel.DeviceName = deviceName;
            // 親メッセージ区分
            sendModel.ParentMessageKbn = parentMsgKbn;
            // メッセージ区分
            sendModel.MessageKbn = MessageConst.MessageKbn.GetExecResult;
            // レスポンス形式
            sendModel.ResFormatKbn = startInfo.UnitUi.MsgDataFormat;
            // ジョブID
            sendModel.UniqueJobIds.AddRange(uniqueJobIds);
            // List.AddRange copies every ID in order; passing ["A","B"] yields two job entries
            // that share the same response format.
            return sendModel;
        }


        /// <summary>
        /// 送信データ側のXdataData項目を生成する
        /// </summary>
        /// <param name="sendModel">送信メッセージ</param>
        /// <returns>XdataData</returns>
        public string CreateDataTagGetExecResult(SendMessageModel sendModel)
        {
            // The converter model starts with no job entries, so an empty UniqueJobIds list
            // serializes a payload with no job elements.
            var data = new SendMsgGetExecResultCnvModel();

            //複数化対応 #4344 add start
            if (sendModel.UniqueJobIds.IsNotEmpty())
            {
                foreach (var jobid in sendModel.UniqueJobIds)
                {
                    // Every job entry repeats the message-level ResFormatKbn, so one request
                    // cannot ask for different response formats per job.
                    data.UniqueJobIds.Add(
                        new MsgTagJobModel
                        {
                            ResFormatKbn = sendModel.ResFormatKbn, //#5625 Redmine  詳細情報の属性取得対応
                            JobId = jobid
                        });
                }
            }
            //複数化対応 #4344 add end

            var dataTag = this.xmlCls.CreateModelToXmlString(data);

            // 最初と最後の要素をデータタグから除外
            dataTag = xmlCls.SubstringDataTag(dataTag);
            return dataTag;
        }

        /// <summary>
        /// 実行結果取得のメッセージに関するパラメータ情報を取得する
        /// </summary>
        /// <param name="msgModel">受信メッセージ</param>
        /// <returns>受信メッセージ</returns>
        public ReceiveMessageModel GetParamGetExecResult(MessageModel msgModel)
        {
            var retModel = new ReceiveMessageModel();
            // The header's result code decides which branch runs; both branches end in
            // SetReceiveModelUniqueJobIdModel, but only the OK branch inspects per-result status.
            var receiveModel = this.xmlCls.GetXmlDataToModel<ReceiveMsgGetExecResultCnvModel>(msgModel.Data);
            var resultKbn = msgModel.Header.ResultKbn;
            if (resultKbn == MessageConst.MessageResultKbn.OK)
            {
                //複数化対応#4344 add start
                var msgTagJobs = new List<Tuple<bool, string, List<MsgTagJobModel>>>();
                // Stays null unless some result has status 4, so a successful reply with no such
                // result leaves ResultErrorInfo null.
                ReceveMsgGetExecResultErrorModel errModel = null;
                foreach (var execResult in receiveModel.ExecResults)
                {
                    //複数化対応#4344 add start
                    var msgTagJob = new Tuple<bool, string, List<MsgTagJobModel>>(execResult.DelJob, execResult.UniqueJobId.JobId, execResult.Jobs);
                    // Each tuple holds (DelJob flag, job ID, child jobs) and is recorded for every
                    // result, whether or not that result carries an error.
                    msgTagJobs.Add(msgTagJob);
                    //複数化対応#4344 add end
                    if (execResult.Status == 4)
                    {
                        // A new error model replaces any earlier one, so with statuses 4, 2, 4
                        // only the third result's error details end up in ResultErrorInfo.
                        errModel = new ReceveMsgGetExecResultErrorModel();
                        errModel.AutoExeCute = execResult.AutoExeCute;
                        errModel.Error = execResult.Error;
                        if (execResult.Jobs.IsNotEmpty()) {
                            // Only the child job IDs are kept, not the child job models; when the
                            // result has no child jobs, the list stays as the new error model left
                            // it.
                            errModel.Jobs.AddRange(execResult.Jobs.Select(m => m.JobId));
                        }
                        //#5625 Redmine  詳細情報の属性取得対応 end
                    }
                }
                // Set only in the OK branch; in the non-OK branch ResultErrorInfo is left as the
                // new ReceiveMessageModel created it.
                retModel.ResultErrorInfo = errModel;

                //複数化対応#4344 add start
                // UniqueJobIdのセット
                SetReceiveModelUniqueJobIdModel(retModel, msgTagJobs, resultKbn);
                //複数化対応#4344 add end

            }
            else
            {
                //複数化対応#4344 add start
                var msgTagJobs = receiveModel.ExecResults.Select(m => new Tuple<bool, string, List<MsgTagJobModel>>(m.DelJob, m.UniqueJobId.JobId, m.Jobs)).ToList();
                // UniqueJobIdのセット
                SetReceiveModelUniqueJobIdModel(retModel, msgTagJobs, resultKbn);
                //複数化対応#4344 add end
            }

            // エラー情報
            retModel.Error = receiveModel.Error;
            return retModel;
        }

        /// <summary>
        /// ジョブID情報のセット
        /// </summary>
        /// <param name="retModel">受信メッセージ</param>
        /// <param name="msgTagJobs">ジョブID情報</param>
        /// <param name="msgResultKbn">結果区分</param>
        private void SetReceiveModelUniqueJobIdModel(ReceiveMessageModel retModel,List<Tuple<bool, string, List<MsgTagJobModel>>> msgTagJobs, MessageConst.MessageResultKbn msgResultKbn)
        {
            //複数化対応#4344 add start
            if (msgTagJobs.IsNotEmpty())
            {
                // Every tuple, including those flagged DelJob, is appended to
                // ExecResultUniqueJobIds.
                retModel.ExecResultUniqueJobIds.AddRange(msgTagJobs);
                // Child jobs are flattened from tuples whose DelJob flag is false only;
                // (false,"A",[j1,j2]) and (true,"B",[j3]) give [j1,j2].
                var jobs = msgTagJobs?.Where(m => !m.Item1)?.SelectMany(m=>m.Item3).ToList();
                // The flattened jobs and the header result code go through the same job-setting
                // routine that the composite replies use.
                SetReceiveModelJobs(retModel, jobs, msgResultKbn);
            }
            //複数化対応#4344 add end
        }


        /// <summary>
        /// ジョブ配置のメッセージに関するパラメータ情報を取得する
        /// </summary>
        /// <param name="mngModel">管理情報</param>
        /// <returns>送信メッセージ</returns>
        public SendMessageModel CreateSendMsgModelJobArrange(ModelManagementModel mngModel)
        {
            // 送信メッセージ
            var sendModel = new SendMessageModel();
            // 機器名
            sendModel.DeviceName = mngModel.DeviceRegisterInfo.DeviceName;
            // 親メッセージ区分
            sendModel.ParentMessageKbn = MessageConst.MessageKbn.JobArrange;
            // メッセージ区分
            sendModel.MessageKbn = MessageConst.MessageKbn.JobArrange;

            // ジョブID取得
            sendModel.JobIds = mngModel.SelectedJobs.Select(m => m.JobId).ToList();

            // 引数
            sendModel.JobArrange = new SendMsgJobArrangeModel()
            {
                ArrangementPolicy = mngModel.MsgArgInfo.Arrange.ArrangementPolicy,
                ArrangementSpaceScan = mngModel.MsgArgInfo.Arrange.ArrangementSpaceScan,
                ArrangementSpaceFeed = mngModel.MsgArgInfo.Arrange.ArrangementSpaceFeed,
                ArrangementCentering = mngModel.MsgArgInfo.Arrange.ArrangementCentering,
                ArrangementCheck = mngModel.MsgArgInfo.Arrange.ArrangementCheck
            };

            // Both message codes are JobArrange, the job IDs come from SelectedJobs in selection
            // order, and all five arrangement arguments are copied, including ArrangementCheck.
            return sendModel;
        }


        /// <summary>
        /// 送信データ側のXdataData項目を生成する
        /// </summary>
        /// <param name="sendModel">送信メッセージ</param>
        /// <returns>XdataData</returns>
        public string CreateDataTagJobArrange(SendMessageModel sendModel)
        {
            // sendModel.JobArrange must already be filled, as CreateSendMsgModelJobArrange does;
            // its five values are copied into the payload.
            var data = new SendMsgJobArrangeCnvModel()
            {
                ArrangementPolicy = sendModel.JobArrange.ArrangementPolicy,
                ArrangementSpaceScan = sendModel.JobArrange.ArrangementSpaceScan,
                ArrangementSpaceFeed = sendModel.JobArrange.ArrangementSpaceFeed,
                ArrangementCentering = sendModel.JobArrange.ArrangementCentering,
                ArrangementCheck = sendModel.JobArrange.ArrangementCheck
            };

            foreach (var jobid in sendModel.JobIds)
            {
                // Each job element carries only its ID; no response format is set here, unlike the
                // execution-result payload.
                MsgTagJobModel msgTagJob = new MsgTagJobModel()
                {
                    JobId = jobid
                };
                data.Jobs.Add(msgTagJob);
            }

            var dataTag = this.xmlCls.CreateModelToXmlString(data);

            // 最初と最後の要素をデータタグから除外
            dataTag = xmlCls.SubstringDataTag(dataTag);
            return dataTag;
        }


        /// <summary>
        ///  ジョブ配置のメッセージに関するパラメータ情報を取得する
        /// </summary>
        /// <param name="msgModel">受信メッセージ</param>
        /// <returns>受信メッセージ</returns>
        public ReceiveMessageModel GetParamJobArrange(MessageModel msgModel)
        {
            // Only the UID and any error block are taken from the arrangement reply.
            var retModel = new ReceiveMessageModel();

            // 受信メッセージをDataクラスにコンバート
            var receiveModel = xmlCls.GetXmlDataToModel<ReceiveMsgJobArrangeModel>(msgModel.Data);

            // 処理情報
            retModel.ProcessingInfo = new ReceiveMsgProcessingInfoModel() { UID = receiveModel.UID };

            // エラー情報
            if (receiveModel.Error != null)
            {
                // The error is copied only when present, so a reply without one leaves
                // retModel.Error at its initial value.
                retModel.Error = receiveModel.Error;
            }

            return retModel;
        }


        /// <summary>
        /// ジョブ配置解除のメッセージに関するパラメータ情報を取得する
        /// </summary>
        /// <param name="mngModel">管理情報</param>
        /// <returns>送信メッセージ</returns>
        public SendMessageModel CreateSendMsgModelReleaseJobArrange(ModelManagementModel mngModel)
        {
            // 送信メッセージ
            var sendModel = new SendMessageModel();
            // 機器名
            sendModel.DeviceName = mngModel.DeviceRegisterInfo.DeviceName;
            // 親メッセージ区分
            sendModel.ParentMessageKbn = MessageConst.MessageKbn.ReleaseJobArrange;
            // メッセージ区分
            sendModel.MessageKbn = MessageConst.MessageKbn.ReleaseJobArrange;

            // ジョブID取得
            sendModel.JobIds = mngModel.SelectedJobs.Select(m => m.JobId).ToList();

            // 引数
            sendModel.JobArrange = new SendMsgJobArrangeModel()
            {
                ArrangementPolicy = mngModel.MsgArgInfo.Arrange.ArrangementPolicy,
                ArrangementSpaceScan = mngModel.MsgArgInfo.Arrange.ArrangementSpaceScan,
                ArrangementSpaceFeed = mngModel.MsgArgInfo.Arrange.ArrangementSpaceFeed,
                ArrangementCentering = mngModel.MsgArgInfo.Arrange.ArrangementCentering
            };

            // Same as the arrangement request except for the message codes and the omission of
            // ArrangementCheck, so JobArrange.ArrangementCheck keeps its default.
            return sendModel;
        }


        /// <summary>
        /// 送信データ側のXdataData項目(ジョブ配置解除)を生成する
        /// </summary>
        /// <param name="sendModel">送信メッセージ</param>
        /// <returns>XdataData</returns>
        public string CreateDataTagReleaseJobArrange(SendMessageModel sendModel)
        {
            // The release payload carries four arrangement values and no check value, matching
            // what CreateSendMsgModelReleaseJobArrange sets.
            var data = new SendMsgReleaseJobArrangeCnvModel()
            {
                ArrangementPolicy = sendModel.JobArrange.ArrangementPolicy,
                ArrangementSpaceScan = sendModel.JobArrange.ArrangementSpaceScan,
                ArrangementSpaceFeed = sendModel.JobArrange.ArrangementSpaceFeed,
                ArrangementCentering = sendModel.JobArrange.ArrangementCentering
            };

            // Job IDs are emitted in the order CreateSendMsgModelReleaseJobArrange took them from
            // SelectedJobs.
            foreach (var jobid in sendModel.JobIds)
            {
                MsgTagJobModel msgTagJob = new MsgTagJobModel()
                {
                    JobId = jobid
                };
                data.Jobs.Add(msgTagJob);
            }

            var dataTag = this.xmlCls.CreateModelToXmlString(data);

            // 最初と最後の要素をデータタグから除外
            dataTag = xmlCls.SubstringDataTag(dataTag);
            return dataTag;
        }


        /// <summary>
        /// ジョブ配置解除のメッセージに関するパラメータ情報を取得する
        /// </summary>
        /// <param name="msgModel">受信メッセージ</param>
        /// <returns>受信メッセージ</returns>
        public ReceiveMessageModel GetParamReleaseJobArrange(MessageModel msgModel)
        {
            // Like the arrangement reply, only the UID and an error block, if present, are taken.
            var retModel = new ReceiveMessageModel();

            // 受信メッセージをDataクラスにコンバート
            var receiveModel = xmlCls.GetXmlDataToModel<ReceiveMsgReleaseJobArrangeModel>(msgModel.Data);

            // 処理情報
            retModel.ProcessingInfo = new ReceiveMsgProcessingInfoModel() { UID = receiveModel.UID };

            // エラー情報
            if (receiveModel.Error != null)
            {
                retModel.Error = receiveModel.Error;
            }

            return retModel;
        }


        /// <summary>
        /// ジョブ合成情報のメッセージに関するパラメータ情報を取得する
        /// </summary>
        /// <param name="mngModel">管理情報</param>
        /// <returns>送信メッセージ</returns>
        public SendMessageModel CreateSendMsgModelJobComposite(ModelManagementModel mngModel)
        {
            // 送信メッセージ
            var sendModel = new SendMessageModel();
            // 機器名
            sendModel.DeviceName = mngModel.DeviceRegisterInfo.DeviceName;
            // 親メッセージ区分
            sendModel.ParentMessageKbn = MessageConst.MessageKbn.JobComposite;
            // メッセージ区分
            sendModel.MessageKbn = MessageConst.MessageKbn.JobComposite;

            // ジョブID取得
            sendModel.JobIds = mngModel.SelectedJobs.Select(m => m.JobId).ToList();

            // 引数
            sendModel.JobComposite = new SendMsgJobCompositeModel()
            {
                CompositeJobs = mngModel.MsgArgInfo.Composite.CompositeJobs,
                CompositeType = mngModel.MsgArgInfo.Composite.CompositeType,
                CompositeCheck = mngModel.MsgArgInfo.Composite.CompositeCheck,
                CompositeRePrint = mngModel.MsgArgInfo.Composite.CompositeRePrint              //#5749 Redmine ジョブ合成再印刷対応
            };

            // JobIds is filled from SelectedJobs, but the composite payload is built from
            // JobComposite.CompositeJobs instead, so the two lists can differ.
            return sendModel;
        }


        /// <summary>
        /// 送信データ側のXdataData項目を生成する
        /// </summary>
        /// <param name="sendModel">送信メッセージ</param>
        /// <returns>XdataData</returns>
        public string CreateDataTagJobComposite(SendMessageModel sendModel)
        {
            // The payload's job list is created empty here so the loop below can append one detail
            // per composite job.
            var data = new SendMsgJobCompositeCnvModel()
            { 
                CompositeType = sendModel.JobComposite.CompositeType,
                CompositeCheck = sendModel.JobComposite.CompositeCheck,
                CompositeJobs = new List<SendMsgJobCompositeDetailModel>(),
                CompositeRePrint = sendModel.JobComposite.CompositeRePrint              //#5749 Redmine ジョブ合成再印刷対応
            };

            foreach (var job in sendModel.JobComposite.CompositeJobs)
            {
                // Each detail carries the job ID plus its Mirror and PullBack settings, taken per
                // job rather than per message.
                var compositeJob = new SendMsgJobCompositeDetailModel()    //#5681 Redmine
                {
                    JobId = job.JobId,
                    Mirror = job.Mirror,
                    PullBack = job.PullBack
                };
                data.CompositeJobs.Add(compositeJob);       //#5681 Redmine
            }

            var dataTag = this.xmlCls.CreateModelToXmlString(data);

            // 最初と最後の要素をデータタグから除外
            dataTag = xmlCls.SubstringDataTag(dataTag);
            return dataTag;
        }


        /// <summary>
        /// ジョブ合成情報のメッセージに関するパラメータ情報を取得する
        /// </summary>
        /// <param name="msgModel">受信メッセージ</param>
        /// <returns>受信メッセージ</returns>
        public ReceiveMessageModel GetParamJobComposite(MessageModel msgModel)
        {
            var retModel = new ReceiveMessageModel();

            // 受信メッセージをDataクラスにコンバート
            var receiveModel = xmlCls.GetXmlDataToModel<ReceiveMsgJobCompositeModel>(msgModel.Data);

            // ジョブ情報のセット
            SetReceiveModelJobs(retModel, receiveModel.Jobs, msgModel.Header.ResultKbn);

            // エラー情報
            retModel.Error = receiveModel.Error;

            // コンポジット結果(結果区分は正常時のみ設定参照する)
            if (msgModel.Header.ResultKbn == MessageConst.MessageResultKbn.OK)
            {
                // Casting an integer to an enum never checks the value, so IsDefined keeps any
                // undefined code out of CompositeResult.
                if (Enum.IsDefined(typeof(MessageConst.CompositeResultKbn), receiveModel.CompositeResult))
                {
                    retModel.CompositeResult = (MessageConst.CompositeResultKbn)receiveModel.CompositeResult;
                }
                else
                {
                    // An OK reply whose code has no matching member falls back to None.
                    retModel.CompositeResult = MessageConst.CompositeResultKbn.None;
                }
            }
            else
            {
                // Any non-OK header yields None, whatever composite code the reply carries.
                retModel.CompositeResult = MessageConst.CompositeResultKbn.None;
            }

            return retModel;
        }



        /// <summary>
        /// ジョブ合成解除通信のメッセージに関するパラメータ情報を取得する
        /// </summary>
        /// <param name="mngModel">管理情報</param>
        /// <returns>送信メッセージ</returns>
        public SendMessageModel CreateSendMsgModelReleaseJobComposite(ModelManagementModel mngModel)
        {
            // 送信メッセージ
            var sendModel = new SendMessageModel();
            // 機器名
            sendModel.DeviceName = mngModel.DeviceRegisterInfo.DeviceName;
            // 親メッセージ区分
            sendModel.ParentMessageKbn = MessageConst.MessageKbn.ReleaseJobComposite;
            // メッセージ区分
            sendModel.MessageKbn = MessageConst.MessageKbn.ReleaseJobComposite;

            // ジョブID取得
            sendModel.JobIds = new List<string>();
            // JobIds holds exactly one entry, the job named in the decomposite arguments, and
            // CreateDataTagReleaseJobComposite reads only index 0.
            sendModel.JobIds.Add(mngModel.MsgArgInfo.DeComposite.DeCompositeJob);     //#5681 Redmine Modify

            return sendModel;
        }


        /// <summary>
        /// 送信データ側のXdataData項目(ジョブ合成解除)を生成する
        /// </summary>
        /// <param name="sendModel">送信メッセージ</param>
        /// <returns>XdataData</returns>
        public string CreateDataTagReleaseJobComposite(SendMessageModel sendModel)
        {
            var data = new SendMsgReleaseJobCompositeModel()
            {
            };

            // Only the first job ID is sent; an empty JobIds list makes the indexer throw
            // ArgumentOutOfRangeException.
            MsgTagJobModel job = new MsgTagJobModel()
            {
                JobId = sendModel.JobIds[0]
            };

            data.Job = job;

            var dataTag = this.xmlCls.CreateModelToXmlString(data);

            // 最初と最後の要素をデータタグから除外
            dataTag = xmlCls.SubstringDataTag(dataTag);
            return dataTag;
        }


        /// <summary>
        /// ジョブ合成解除通信のメッセージに関するパラメータ情報を取得する
        /// </summary>
        /// <param name="msgModel">受信メッセージ</param>
        /// <returns>受信メッセージ</returns>
        public ReceiveMessageModel GetParamReleaseJobComposite(MessageModel msgModel)
        {
            // Unlike the arrangement replies, no UID is read; only the jobs, with the header
            // result code, and the error block are copied.
            var retModel = new ReceiveMessageModel();

            // 受信メッセージをDataクラスにコンバート
            var receiveModel = xmlCls.GetXmlDataToModel<ReceiveMsgReleaseJobCompositeModel>(msgModel.Data);

            // ジョブ情報のセット
            SetReceiveModelJobs(retModel, receiveModel.Jobs, msgModel.Header.ResultKbn);

            // エラー情報
            retModel.Error = receiveModel.Error;

            return retModel;
        }


        /// <summary>
        /// 機器情報取得電文の送信メッセージを作成する
        /// </summary>
        /// <returns>送信メッセージ</returns>
        public SendMessageModel CreateSendMsgModelDeviceRegisterInfo()
        {
            // No device name is set here, unlike the other request builders; only the message
            // codes and response format are filled.
            var retModel = new SendMessageModel();
            // 親メッセージ区分
            retModel.ParentMessageKbn = MessageConst.MessageKbn.GetDeviceRegisterInfo;
            // メッセージ区分
            retModel.MessageKbn = MessageConst.MessageKbn.GetDeviceRegisterInfo;
            // レスポンス形式
            retModel.ResFormatKbn = this.startInfo.UnitUi.MsgDataFormat;

            return retModel;
        }

        /// <summary>
        /// 機器情報取得要求に関するパラメータ情報を取得する
        /// </summary>
        /// <param name="sendModel">送信メッセージ</param>
        /// <returns>送信データタグ(Xmldata)</returns>
        public string CreateDataTagGetDeviceRegisterInfo(SendMessageModel sendModel)
        {
            var data = new SendMsgGetDeviceRegisterInfoCnvModel();
            // The device information payload carries only the response format; it has no job IDs
            // or device name.
            data.DeviceRegisterInfo.ResFormatKbn = sendModel.ResFormatKbn;

            var dataTag = this.xmlCls.CreateModelToXmlString(data);
            // 最初と最後の要素をデータタグから除外
            dataTag = xmlCls.SubstringDataTag(dataTag);
            return dataTag;
        }
    }
}
