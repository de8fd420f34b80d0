/*
 * Builds outgoing messages and their @Data XML payloads, and reads replies, for the job execution
 * modes (cut only, print after RIP, RIP and print, cut after RIP and print, cut after print), for
 * job queue stop, start and cancel, and for normal and forced termination. For most operations, a
 * CreateSendMsgModel method copies device and job settings from the management model into a
 * SendMessageModel. A CreateDataTag method then turns that model, or a sub-model it holds, into
 * XML and keeps only the part inside the data tag. A GetParam method converts a received Data
 * string back into a typed model and maps it onto a fresh ReceiveMessageModel. The execution-mode
 * CreateDataTag methods serialize only that mode's sub-model (for example PrintAfterRip), which
 * the matching CreateSendMsgModel fills, whereas the queue operations build their XML model from
 * DeviceName and CutterDeviceName. Every XML conversion goes through the shared xmlCls field.
 */
using System;
using System.Collections.Generic;
using cmnDataClassBases.Cls;
using static cmnDataClassBases.Const.CmnConst;
using cmnDataClassBases.Extension;
using cmnUiBases.Cls;
using static cmnUiBases.Const.MessageConst;
using cmnUiBases.Model;
using cmnUiBases.MsgModel;

namespace msgUiControl.Proc
{
    /// <summary>
    /// メッセージ処理クラスの詳細処理を集約するクラス。
    /// </summary>
    public partial class ProcMsgDetail
    {
        #region 実行（カット単体）

        /// <summary>
        /// データ電文(@Data)の実行（カット単体）のXmlStringを作成
        /// </summary>
        /// <param name="sendModel">送信メッセージModel</param>
        /// <returns>データ電文(@Data)の実行（カット単体）のXmlString</returns>
        public string CreateDataTagExecCutOnly(SendMessageModel sendModel)
        {
            // モデルをXml文字列に変換し、重複したnull値を置き換える
            string ret = xmlCls.CreateModelToXmlString(sendModel.CutOnly);
            // "<Message><@Data><SendMsgExecCutOnly>"～"</SendMsgExecCutOnly></@Data></Message>"の間の文字列を取得
            ret = xmlCls.SubstringDataTag(ret);

            // The result is the inner XML of the data element only. SubstringDataTag has to run on
            // the whole string that CreateModelToXmlString returns, since it cuts at the outer
            // tags that string contains.
            return ret;
        }

        /// <summary>
        /// データ電文(@Data)の実行（カット単体）をパース
        /// </summary>
        /// <param name="msgModel">メッセージModel</param>
        /// <returns>ReceiveMessageModel</returns>
        public ReceiveMessageModel GetParamExecCutOnly(MessageModel msgModel)
        {
            // Each call returns a fresh ReceiveMessageModel. Entries are appended to its
            // ExecUniqueJobIds, which this method never creates, so that list must already exist
            // once the model is constructed.
            ReceiveMessageModel ret = new ReceiveMessageModel();

            // 送信されたxmlStringをモデルに変換
            ReceiveMsgExecCutOnlyCnvModel cnvModel = xmlCls.GetXmlDataToModel<ReceiveMsgExecCutOnlyCnvModel>(msgModel.Data);
            // nullベースかつそれぞれのモデルが可変長のため、生成したモデルクラスのチェックでis notEmptyを使用して各処理を記載
            if (cnvModel.UniqueJobIds.IsNotEmpty())
            {
                // Each unique job becomes one tuple, in the order the reply lists them. For
                // example, a unique job with Id U1 holding child jobs J1 and J2 yields (U1,
                // Execute, [J1, J2]).
                foreach (var job in cnvModel.UniqueJobIds)
                {
                    // A new list per unique job keeps the child ids of one entry out of the next
                    // tuple.
                    var jobIds = new List<string>();
                    // Jobs is iterated without its own emptiness check, so each unique job entry
                    // is expected to carry a Jobs collection; an empty one gives a tuple with an
                    // empty id list.
                    foreach (MsgTagJobModel childJob in job.Jobs)
                    {
                        jobIds.Add(childJob.JobId);
                    }
                    // The flag is always JobExecuteFlagKbn.Execute here; this parser produces no
                    // other flag value.
                    var tuple = new Tuple<string, JobExecuteFlagKbn, List<string>>(job.Id, JobExecuteFlagKbn.Execute, jobIds);
                    ret.ExecUniqueJobIds.Add(tuple);
                }
            }
            // Error is copied whether or not any unique job ids were present, and without looking
            // at the header result code. A reply holding only an error still reports it, and one
            // with no unique jobs leaves ExecUniqueJobIds without new entries.
            ret.Error = cnvModel.Error;

            return ret;
        }

        #endregion


        #region 実行（Rip後印刷）

        /// <summary>
        /// データ電文(@Data)の実行（Rip後印刷）の送信メッセージ作成
        /// </summary>
        /// <param name="mngModel">データ管理Model</param>
        /// <returns>SendMessageModel</returns>
        public SendMessageModel CreateSendMsgModelExecPrintAfterRip(ModelManagementModel mngModel)
        {
            // allJobIds and msgPrintOutputDirList are filled in the same loop, so entry n of each
            // refers to the same parent job. For example, parent jobs A then B give JobIds [A, B]
            // and two output entries, A's first.
            var allJobIds = new List<string>();
            var msgPrintOutputDirList = new List<MsgTagExecFileOutputModel>();
            foreach (var job in mngModel.MsgArgInfo.Execute.ParentJobs)
            {
                allJobIds.Add(job.ParentJob);
                // Both the print and the cut output directory are copied as they are, with no null
                // or empty checks.
                var fileOutputDir = new MsgTagExecFileOutputModel()
                {
                    JobId = job.ParentJob,
                    PrintExecFileOutput = job.PrintFileOutputDirectory,
                    CutExecFileOutput = job.CutFileOutputDirectory,
                };
                msgPrintOutputDirList.Add(fileOutputDir);
            }
            // 送信メッセージを作成
            SendMessageModel ret = new SendMessageModel()
            {
                DeviceName = mngModel.DeviceRegisterInfo.DeviceName,
                ParentMessageKbn = mngModel.MsgArgInfo.Execute.MsgKbn,
                MessageKbn = mngModel.MsgArgInfo.Execute.MsgKbn,
                JobIds = allJobIds,
                PrintAfterRip = new SendMsgExecPrintAfterRipModel()
                {
                    Jobs = msgPrintOutputDirList,
                    DeleteRipped = mngModel.MsgArgInfo.Execute.DeleteRipped,
                    DeleteJob = mngModel.MsgArgInfo.Execute.DeleteJob,
                }
            };

            // The parent and child message kinds both come from Execute.MsgKbn. With no parent
            // jobs the model is still returned, with empty JobIds and Jobs lists.
            return ret;
        }


        /// <summary>
        /// データ電文(@Data)の実行（Rip後印刷）をXml文字列に変換
        /// </summary>
        /// <param name="sendModel">送信メッセージModel</param>
        /// <returns>データ電文(@Data)の実行（Rip後印刷）のXmlString</returns>
        public string CreateDataTagExecPrintAfterRip(SendMessageModel sendModel)
        {
            // モデルをXml文字列に変換し、重複したnull値を置き換える
            string ret = xmlCls.CreateModelToXmlString(sendModel.PrintAfterRip);
            // "<Message><@Data><SendMsgExecPrintAfterRip>"～"</SendMsgExecPrintAfterRip></@Data></Message>"の間の文字列を取得
            ret = xmlCls.SubstringDataTag(ret);

            // Only the PrintAfterRip sub-model is serialized; DeviceName, JobIds and the message
            // kinds on sendModel are not part of this data payload.
            return ret;
        }


        /// <summary>
        /// データ電文(@Data)の実行（Rip後印刷）をパース
        /// </summary>
        /// <param name="msgModel">メッセージModel</param>
        /// <returns>受信メッセージModel</returns>
        public ReceiveMessageModel GetParamExecPrintAfterRip(MessageModel msgModel)
        {
            // Reply parsing for this mode follows the same steps as the cut-only parser, but
            // converts into ReceiveMsgExecPrintAfterRipCnvModel.
            ReceiveMessageModel ret = new ReceiveMessageModel();

            // 送信されたxmlStringをモデルに変換
            ReceiveMsgExecPrintAfterRipCnvModel cnvModel = xmlCls.GetXmlDataToModel<ReceiveMsgExecPrintAfterRipCnvModel>(msgModel.Data);
            // nullベースかつそれぞれのモデルが可変長のため、生成したモデルクラスのチェックでis notEmptyを使用して各処理を記載
            if (cnvModel.UniqueJobIds.IsNotEmpty())
            {
                // Unique jobs map to tuples in reply order, each flagged Execute and listing its
                // child job ids in order.
                foreach (var job in cnvModel.UniqueJobIds)
                {
                    var jobIds = new List<string>();
                    foreach (MsgTagJobModel childJob in job.Jobs)
                    {
                        jobIds.Add(childJob.JobId);
                    }
                    var tuple = new Tuple<string, JobExecuteFlagKbn, List<string>>(job.Id, JobExecuteFlagKbn.Execute, jobIds);
                    ret.ExecUniqueJobIds.Add(tuple);
                }
            }
            // Error is set from the converted model regardless of the header result.
            ret.Error = cnvModel.Error;

            return ret;
        }

        #endregion


        #region 実行（Rip及び印刷）

        /// <summary>
        /// データ電文(@Data)の実行（Rip及び印刷）の送信メッセージ作成
        /// </summary>
        /// <param name="mngModel">データ管理Model</param>
        /// <returns>SendMessageModel</returns>
        public SendMessageModel CreateSendMsgModelExecRipAndPrint(ModelManagementModel mngModel)
        {
            // The job id list and the output directory list are built side by side from
            // Execute.ParentJobs, so their orders stay aligned.
            var allJobIds = new List<string>();
            var msgPrintOutputDirList = new List<MsgTagExecFileOutputModel>();
            foreach (var job in mngModel.MsgArgInfo.Execute.ParentJobs)
            {
                allJobIds.Add(job.ParentJob);
                var fileOutputDir = new MsgTagExecFileOutputModel()
                {
                    JobId = job.ParentJob,
                    PrintExecFileOutput = job.PrintFileOutputDirectory,
                    CutExecFileOutput = job.CutFileOutputDirectory,
                };
                msgPrintOutputDirList.Add(fileOutputDir);
            }
            // 送信メッセージを作成
            SendMessageModel ret = new SendMessageModel()
            {
                DeviceName = mngModel.DeviceRegisterInfo.DeviceName,
                ParentMessageKbn = mngModel.MsgArgInfo.Execute.MsgKbn,
                MessageKbn = mngModel.MsgArgInfo.Execute.MsgKbn,
                JobIds = allJobIds,
                RipAndPrint = new SendMsgExecRipAndPrintModel()
                {
                    Jobs = msgPrintOutputDirList,
                    DeleteRipped = mngModel.MsgArgInfo.Execute.DeleteRipped,
                    DeleteJob = mngModel.MsgArgInfo.Execute.DeleteJob,
                }
            };

            // The model differs from the print-after-RIP one only in filling RipAndPrint;
            // DeleteRipped and DeleteJob are passed through unchanged.
            return ret;
        }


        /// <summary>
        /// データ電文(@Data)の実行（Rip及び印刷）をXml文字列に変換
        /// </summary>
        /// <param name="sendModel">送信メッセージModel</param>
        /// <returns>データ電文(@Data)の実行（Rip及び印刷）のXmlString</returns>
        public string CreateDataTagExecRipAndPrint(SendMessageModel sendModel)
        {
            // モデルをXml文字列に変換し、重複したnull値を置き換える
            string ret = xmlCls.CreateModelToXmlString(sendModel.RipAndPrint);
            // "<Message><@Data><SendMsgExecRipAndPrint>"～"</SendMsgExecRipAndPrint></@Data></Message>"の間の文字列を取得
            ret = xmlCls.SubstringDataTag(ret);

            // Only RipAndPrint is serialized, so the device name and job id list stay outside the
            // data payload.
            return ret;
        }

        /// <summary>
        /// データ電文(@Data)の実行（Rip及び印刷）をパース
        /// </summary>
        /// <param name="msgModel">メッセージModel</param>
        /// <returns>ReceiveMessageModel</returns>
        public ReceiveMessageModel GetParamExecRipAndPrint(MessageModel msgModel)
        {
            // Same mapping as the other execution parsers, converting into
            // ReceiveMsgExecRipAndPrintCnvModel.
            ReceiveMessageModel ret = new ReceiveMessageModel();

            // 送信されたxmlStringをモデルに変換
            ReceiveMsgExecRipAndPrintCnvModel cnvModel = xmlCls.GetXmlDataToModel<ReceiveMsgExecRipAndPrintCnvModel>(msgModel.Data);
            // nullベースかつそれぞれのモデルが可変長のため、生成したモデルクラスのチェックでis notEmptyを使用して各処理を記載
            if (cnvModel.UniqueJobIds.IsNotEmpty())
            {
                // One tuple per unique job; two unique jobs with three and one children give two
                // tuples whose id lists hold three and one ids.
                foreach (var job in cnvModel.UniqueJobIds)
                {
                    var jobIds = new List<string>();
                    foreach (MsgTagJobModel childJob in job.Jobs)
                    {
                        jobIds.Add(childJob.JobId);
                    }
                    var tuple = new Tuple<string, JobExecuteFlagKbn, List<string>>(job.Id, JobExecuteFlagKbn.Execute, jobIds);
                    ret.ExecUniqueJobIds.Add(tuple);
                }
            }
            // Error is taken from the data unconditionally, without a check of the header result.
            ret.Error = cnvModel.Error;

            return ret;
        }

        #endregion


        #region 実行（Rip後カット及び印刷）

        /// <summary>
        /// データ電文(@Data)の実行（Rip後カット及び印刷）の送信メッセージ作成
        /// </summary>
        /// <param name="mngModel">データ管理Model</param>
        /// <returns>SendMessageModel</returns>
        public SendMessageModel CreateSendMsgModelExecCutAfterRipPrint(ModelManagementModel mngModel)
        {
            // As in the other execution builders, each parent job adds its id and one output
            // entry, keeping both lists in the same order.
            var allJobIds = new List<string>();
            var msgPrintOutputDirList = new List<MsgTagExecFileOutputModel>();
            foreach (var job in mngModel.MsgArgInfo.Execute.ParentJobs)
            {
                allJobIds.Add(job.ParentJob);
                var fileOutputDir = new MsgTagExecFileOutputModel()
                {
                    JobId = job.ParentJob,
                    PrintExecFileOutput = job.PrintFileOutputDirectory,
                    CutExecFileOutput = job.CutFileOutputDirectory,
                };
                msgPrintOutputDirList.Add(fileOutputDir);
            }
            // 送信メッセージを作成
            SendMessageModel ret = new SendMessageModel()
            {
                DeviceName = mngModel.DeviceRegisterInfo.DeviceName,
                ParentMessageKbn = mngModel.MsgArgInfo.Execute.MsgKbn,
                MessageKbn = mngModel.MsgArgInfo.Execute.MsgKbn,
                JobIds = allJobIds,
                CutAfterRipPrint = new SendMsgExecCutAfterRipPrintModel()
                {
                    Jobs = msgPrintOutputDirList,
                    DeleteRipped = mngModel.MsgArgInfo.Execute.DeleteRipped,
                    DeleteJob = mngModel.MsgArgInfo.Execute.DeleteJob,
                }
            };

            // The filled sub-model here is CutAfterRipPrint; the message kinds again both come
            // from Execute.MsgKbn.
            return ret;
        }


        /// <summary>
        /// データ電文(@Data)の実行（Rip後カット及び印刷）をXml文字列に変換
        /// </summary>
        /// <param name="sendModel">送信メッセージModel</param>
        /// <returns>データ電文(@Data)の実行（Rip後カット及び印刷）のXmlString</returns>
        public string CreateDataTagExecCutAfterRipPrint(SendMessageModel sendModel)
        {
            // モデルをXml文字列に変換し、重複したnull値を置き換える
            string ret = xmlCls.CreateModelToXmlString(sendModel.CutAfterRipPrint);
            // "<Message><@Data><SendMsgExecCutAfterRipPrint>"～"</SendMsgExecCutAfterRipPrint></@Data></Message>"の間の文字列を取得
            ret = xmlCls.SubstringDataTag(ret);

            // Only CutAfterRipPrint is serialized; the surrounding message fields on sendModel are
            // not written into this payload.
            return ret;
        }

        /// <summary>
        /// データ電文(@Data)の実行（Rip後カット及び印刷）をパース
        /// </summary>
        /// <param name="msgModel">メッセージModel</param>
        /// <returns>ReceiveMessageModel</returns>
        public ReceiveMessageModel GetParamExecCutAfterRipPrint(MessageModel msgModel)
        {
            // Parsing converts into ReceiveMsgExecCutAfterRipPrintCnvModel and then maps it
            // exactly as the other execution parsers do.
            ReceiveMessageModel ret = new ReceiveMessageModel();

            // 送信されたxmlStringをモデルに変換
            ReceiveMsgExecCutAfterRipPrintCnvModel cnvModel = xmlCls.GetXmlDataToModel<ReceiveMsgExecCutAfterRipPrintCnvModel>(msgModel.Data);
            // nullベースかつそれぞれのモデルが可変長のため、生成したモデルクラスのチェックでis notEmptyを使用して各処理を記載
            if (cnvModel.UniqueJobIds.IsNotEmpty())
            {
                // Each unique job yields an (Id, Execute, child ids) tuple, appended in reply
                // order.
                foreach (var job in cnvModel.UniqueJobIds)
                {
                    var jobIds = new List<string>();
                    foreach (MsgTagJobModel childJob in job.Jobs)
                    {
                        jobIds.Add(childJob.JobId);
                    }
                    var tuple = new Tuple<string, JobExecuteFlagKbn, List<string>>(job.Id, JobExecuteFlagKbn.Execute, jobIds);
                    ret.ExecUniqueJobIds.Add(tuple);
                }
            }
            // Error is copied even when the unique job list was empty.
            ret.Error = cnvModel.Error;

            return ret;
        }

        #endregion


        #region 実行（印刷後カット）

        /// <summary>
        /// データ電文(@Data)の実行（印刷後カット）の送信メッセージ作成
        /// </summary>
        /// <param name="mngModel">データ管理Model</param>
        /// <returns>SendMessageModel</returns>
        public SendMessageModel CreateSendMsgModelExecCutAfterPrint(ModelManagementModel mngModel)
        {
            // Parent jobs are walked in order, adding each id to JobIds and a matching print/cut
            // output entry to the job list.
            var allJobIds = new List<string>();
            var msgPrintOutputDirList = new List<MsgTagExecFileOutputModel>();
            foreach (var job in mngModel.MsgArgInfo.Execute.ParentJobs)
            {
                allJobIds.Add(job.ParentJob);
                var fileOutputDir = new MsgTagExecFileOutputModel()
                {
                    JobId = job.ParentJob,
                    PrintExecFileOutput = job.PrintFileOutputDirectory,
                    CutExecFileOutput = job.CutFileOutputDirectory,
                };
                msgPrintOutputDirList.Add(fileOutputDir);
            }
            // 送信メッセージを作成
            SendMessageModel ret = new SendMessageModel()
            {
                DeviceName = mngModel.DeviceRegisterInfo.DeviceName,
                ParentMessageKbn = mngModel.MsgArgInfo.Execute.MsgKbn,
                MessageKbn = mngModel.MsgArgInfo.Execute.MsgKbn,
                JobIds = allJobIds,
                CutAfterPrint = new SendMsgExecCutAfterPrintModel()
                {
                    Jobs = msgPrintOutputDirList,
                    DeleteRipped = mngModel.MsgArgInfo.Execute.DeleteRipped,
                    DeleteJob = mngModel.MsgArgInfo.Execute.DeleteJob,
                }
            };

            // The sub-model for this mode is CutAfterPrint, carrying the same Jobs, DeleteRipped
            // and DeleteJob values the other execution modes use.
            return ret;
        }


        /// <summary>
        /// データ電文(@Data)の実行（印刷後カット）をXml文字列に変換
        /// </summary>
        /// <param name="sendModel">送信メッセージModel</param>
        /// <returns>データ電文(@Data)の実行（印刷後カット）のXmlString</returns>
        public string CreateDataTagExecCutAfterPrint(SendMessageModel sendModel)
        {
            // モデルをXml文字列に変換し、重複したnull値を置き換える
            string ret = xmlCls.CreateModelToXmlString(sendModel.CutAfterPrint);
            // "<Message><@Data><SendMsgExecCutAfterPrint>"～"</SendMsgExecCutAfterPrint></@Data></Message>"の間の文字列を取得
            ret = xmlCls.SubstringDataTag(ret);

            // Only CutAfterPrint is serialized into the data payload.
            return ret;
        }

        /// <summary>
        /// データ電文(@Data)の実行（印刷後カット）をパース
        /// </summary>
        /// <param name="msgModel">メッセージModel</param>
        /// <returns>ReceiveMessageModel</returns>
        public ReceiveMessageModel GetParamExecCutAfterPrint(MessageModel msgModel)
        {
            // Parsing converts into ReceiveMsgExecCutAfterPrintCnvModel and maps it as the other
            // execution parsers do.
            ReceiveMessageModel ret = new ReceiveMessageModel();

            // 送信されたxmlStringをモデルに変換
            ReceiveMsgExecCutAfterPrintCnvModel cnvModel = xmlCls.GetXmlDataToModel<ReceiveMsgExecCutAfterPrintCnvModel>(msgModel.Data);
            // nullベースかつそれぞれのモデルが可変長のため、生成したモデルクラスのチェックでis notEmptyを使用して各処理を記載
            if (cnvModel.UniqueJobIds.IsNotEmpty())
            {
                // Unique jobs become Execute-flagged tuples with their child job ids, in reply
                // order.
                foreach (var job in cnvModel.UniqueJobIds)
                {
                    var jobIds = new List<string>();
                    foreach (MsgTagJobModel childJob in job.Jobs)
                    {
                        jobIds.Add(childJob.JobId);
                    }
                    var tuple = new Tuple<string, JobExecuteFlagKbn, List<string>>(job.Id, JobExecuteFlagKbn.Execute, jobIds);
                    ret.ExecUniqueJobIds.Add(tuple);
                }
            }
            // Error comes straight from the converted model, whatever the header result.
            ret.Error = cnvModel.Error;

            return ret;
        }

        #endregion


        #region 操作（ジョブキュー停止）

        /// <summary>
        /// データ電文(@Data)の操作（ジョブキュー停止）の送信メッセージ作成
        /// </summary>
        /// <param name="mngModel">データ管理Model</param>
        /// <param name="parentMsgKbn">親メッセージ電文区分</param>
        /// <returns>SendMessageModel</returns>
        public SendMessageModel CreateSendMsgModelStopJobQueue(ModelManagementModel mngModel, MessageKbn parentMsgKbn = MessageKbn.StopJobQueue)
        {
            // 送信メッセージを作成
            SendMessageModel ret = new SendMessageModel()
            {
                DeviceName = mngModel.DeviceRegisterInfo.DeviceName,
                CutterDeviceName = mngModel.DeviceRegisterInfo.CutterDeviceRegisterInfo?.DeviceId ?? string.Empty,
                ParentMessageKbn = parentMsgKbn,
                MessageKbn = MessageKbn.StopJobQueue,
            };

            // CutterDeviceName uses the cutter's DeviceId and becomes an empty string when no
            // cutter is registered, so it is not null. ParentMessageKbn defaults to StopJobQueue,
            // but a caller may pass another kind, which then differs from MessageKbn; MessageKbn
            // itself is always StopJobQueue.
            return ret;
        }


        /// <summary>
        /// データ電文(@Data)の操作（ジョブキュー停止）をXml文字列に変換
        /// </summary>
        /// <param name="sendModel">送信メッセージModel</param>
        /// <returns>データ電文(@Data)の操作（ジョブキュー停止）のXmlString</returns>
        public string CreateDataTagStopJobQueue(SendMessageModel sendModel)
        {
            // モデルを作成
            SendMsgStopJobQueueCnvModel cnvModel = new SendMsgStopJobQueueCnvModel();

            // 対象デバイスの指定
            cnvModel.Device.Clear();
            // Clearing before adding ensures the list holds exactly one device entry, whatever the
            // new model started with.
            cnvModel.Device.Add(new MsgTagStopJobQueueModel()
            {
                DeviceName = sendModel.DeviceName
            });

            // 対象カッターデバイスの指定
            cnvModel.CutterDevice.Clear();
            // The cutter entry is added even when CutterDeviceName is empty, and it repeats the
            // same DeviceName as the device entry.
            cnvModel.CutterDevice.Add(new MsgTagStopJobQueueCutterDeviceModel()
            {
                DeviceName = sendModel.DeviceName,
                CutterDeviceName = sendModel.CutterDeviceName
            });

            // モデルをXml文字列に変換し、重複したnull値を置き換える
            string ret = xmlCls.CreateModelToXmlString(cnvModel);
            // "<Message><@Data><SendMsgStopJobQueue>"～"</SendMsgStopJobQueue></@Data></Message>"の間の文字列を取得
            ret = xmlCls.SubstringDataTag(ret);

            // Unlike the execution builders, this one serializes a model it builds from
            // sendModel's device names rather than a sub-model stored on sendModel.
            return ret;
        }

        /// <summary>
        /// データ電文(@Data)の操作（ジョブキュー停止）をパース
        /// </summary>
        /// <param name="msgModel">メッセージModel</param>
        /// <returns>ReceiveMessageModel</returns>
        public ReceiveMessageModel GetParamStopJobQueue(MessageModel msgModel)
        {
            // The Data conversion runs before the result check, so it happens even for an OK reply
            // whose error detail is then not used.
            ReceiveMessageModel ret = new ReceiveMessageModel();

            // 送信されたxmlStringをモデルに変換
            ReceiveMsgStopJobQueueCnvModel cnvModel = xmlCls.GetXmlDataToModel<ReceiveMsgStopJobQueueCnvModel>(msgModel.Data);
            // When the header reports OK, Error is not touched and keeps whatever the new
            // ReceiveMessageModel holds.
            if (msgModel.Header.ResultKbn != MessageResultKbn.OK)
            {
                // 操作結果が正常終了以外の場合、エラー情報にデータ電文内のエラー詳細をセット
                ret.Error = cnvModel.Error;
            }

            return ret;
        }

        #endregion


        #region 操作（ジョブキュー開始）

        /// <summary>
        /// データ電文(@Data)の操作（ジョブキュー開始）の送信メッセージ作成
        /// </summary>
        /// <param name="mngModel">データ管理Model</param>
        /// <param name="parentMsgKbn">親メッセージ電文区分</param>
        /// <returns>SendMessageModel</returns>
        public SendMessageModel CreateSendMsgModelStartJobQueue(ModelManagementModel mngModel, MessageKbn parentMsgKbn = MessageKbn.StartJobQueue)
        {
            // 送信メッセージを作成
            SendMessageModel ret = new SendMessageModel()
            {
                DeviceName = mngModel.DeviceRegisterInfo.DeviceName,
                CutterDeviceName = mngModel.DeviceRegisterInfo.CutterDeviceRegisterInfo?.DeviceId ?? string.Empty,
                ParentMessageKbn = parentMsgKbn,
                MessageKbn = MessageKbn.StartJobQueue,
            };

            // The returned model mirrors the stop-queue one: the cutter DeviceId falls back to an
            // empty string, ParentMessageKbn can be overridden by the caller, and MessageKbn is
            // always StartJobQueue.
            return ret;
        }


        /// <summary>
        /// データ電文(@Data)の操作（ジョブキュー開始）をXml文字列に変換
        /// </summary>
        /// <param name="sendModel">送信メッセージModel</param>
        /// <returns>データ電文(@Data)の操作（ジョブキュー開始）のXmlString</returns>
        public string CreateDataTagStartJobQueue(SendMessageModel sendModel)
        {
            // モデルを作成
            SendMsgStartJobQueueCnvModel cnvModel = new SendMsgStartJobQueueCnvModel();

            // 対象デバイスの指定
            cnvModel.Device.Clear();
            // Clearing first ensures exactly one device entry in the start request.
            cnvModel.Device.Add(new MsgTagStartJobQueueModel()
            {
                DeviceName = sendModel.DeviceName
            });

            // 対象カッターデバイスの指定
            cnvModel.CutterDevice.Clear();
            // The cutter entry is always present, possibly with an empty CutterDeviceName, and
            // shares DeviceName with the device entry.
            cnvModel.CutterDevice.Add(new MsgTagStartJobQueueCutterDeviceModel()
            {
                DeviceName = sendModel.DeviceName,
                CutterDeviceName = sendModel.CutterDeviceName
            });

            // モデルをXml文字列に変換し、重複したnull値を置き換える
            string ret = xmlCls.CreateModelToXmlString(cnvModel);
            // "<Message><@Data><SendMsgStartJobQueue>"～"</SendMsgStartJobQueue></@Data></Message>"の間の文字列を取得
            ret = xmlCls.SubstringDataTag(ret);

            // The built model is turned into XML and cut down to the inside of the data tag, in
            // the same two steps as every other builder here.
            return ret;
        }

        /// <summary>
        /// データ電文(@Data)の操作（ジョブキュー開始）をパース
        /// </summary>
        /// <param name="msgModel">メッセージModel</param>
        /// <returns>ReceiveMessageModel</returns>
        public ReceiveMessageModel GetParamStartJobQueue(MessageModel msgModel)
        {
            // A fresh result model is returned on every call; nothing from msgModel is copied into
            // it except, on failure, the error detail.
            ReceiveMessageModel ret = new ReceiveMessageModel();

            // 送信されたxmlStringをモデルに変換
            ReceiveMsgStartJobQueueCnvModel cnvModel = xmlCls.GetXmlDataToModel<ReceiveMsgStartJobQueueCnvModel>(msgModel.Data);
            // Error is taken from the data only when the header result is not OK.
            if (msgModel.Header.ResultKbn != MessageResultKbn.OK)
            {
                // 操作結果が正常終了以外の場合、エラー情報にデータ電文内のエラー詳細をセット
                ret.Error = cnvModel.Error;
            }

            return ret;
        }

        #endregion


        #region 操作（ジョブキュー停止解除）

        /// <summary>
        /// データ電文(@Data)の操作（ジョブキュー停止解除）の送信メッセージ作成
        /// </summary>
        /// <param name="mngModel">データ管理Model</param>
        /// <returns>SendMessageModel</returns>
        public SendMessageModel CreateSendMsgModelCancelJobQueue(ModelManagementModel mngModel)
        {
            // 送信メッセージを作成
            SendMessageModel ret = new SendMessageModel()
            {
                DeviceName = mngModel.DeviceRegisterInfo.DeviceName,
                CutterDeviceName = mngModel.DeviceRegisterInfo.CutterDeviceRegisterInfo?.DeviceId ?? string.Empty,
                ParentMessageKbn = MessageKbn.CancelJobQueue,
                MessageKbn = MessageKbn.CancelJobQueue,
            };

            // Unlike stop and start, cancel takes no parent kind parameter, so both kinds are
            // always CancelJobQueue. CutterDeviceName falls back to an empty string, as in the
            // other queue operations.
            return ret;
        }


        /// <summary>
        /// データ電文(@Data)の操作（ジョブキュー停止解除）をXml文字列に変換
        /// </summary>
        /// <param name="sendModel">送信メッセージModel</param>
        /// <returns>データ電文(@Data)の操作（ジョブキュー停止解除）のXmlString</returns>
        public string CreateDataTagCancelJobQueue(SendMessageModel sendModel)
        {
            // モデルを作成
            SendMsgCancelJobQueueCnvModel cnvModel = new SendMsgCancelJobQueueCnvModel();

            // 対象デバイスの指定
            cnvModel.Device.Clear();
            // Clear then Add leaves exactly one device entry naming sendModel.DeviceName.
            cnvModel.Device.Add(new MsgTagCancelJobQueueModel()
            {
                DeviceName = sendModel.DeviceName
            });

            // 対象カッターデバイスの指定
            cnvModel.CutterDevice.Clear();
            // The cutter entry is written even without a registered cutter, in which case its
            // CutterDeviceName is the empty string set by the send-model builder.
            cnvModel.CutterDevice.Add(new MsgTagCancelJobQueueCutterDeviceModel()
            {
                DeviceName = sendModel.DeviceName,
                CutterDeviceName = sendModel.CutterDeviceName
            });

            // モデルをXml文字列に変換し、重複したnull値を置き換える
            string ret = xmlCls.CreateModelToXmlString(cnvModel);
            // "<Message><@Data><SendMsgCancelJobQueue>"～"</SendMsgCancelJobQueue></@Data></Message>"の間の文字列を取得
            ret = xmlCls.SubstringDataTag(ret);

            // The resulting string is the contents of the data element for the cancel request.
            return ret;
        }


        /// <summary>
        /// データ電文(@Data)の操作（ジョブキュー停止解除）をパース
        /// </summary>
        /// <param name="msgModel">メッセージModel</param>
        /// <returns>ReceiveMessageModel</returns>
        public ReceiveMessageModel GetParamCancelJobQueue(MessageModel msgModel)
        {
            // Parsing follows the stop and start queue pattern, converting into
            // ReceiveMsgCancelJobQueueCnvModel.
            ReceiveMessageModel ret = new ReceiveMessageModel();

            // 送信されたxmlStringをモデルに変換
            ReceiveMsgCancelJobQueueCnvModel cnvModel = xmlCls.GetXmlDataToModel<ReceiveMsgCancelJobQueueCnvModel>(msgModel.Data);
            // Only a non-OK header result carries the error detail over; an OK reply leaves Error
            // as constructed.
            if (msgModel.Header.ResultKbn != MessageResultKbn.OK)
            {
                // 操作結果が正常終了以外の場合、エラー情報にデータ電文内のエラー詳細をセット
                ret.Error = cnvModel.Error;
            }

            return ret;
        }

        #endregion


        #region 操作（通常終了）

        /// <summary>
        /// データ電文(@Data)の操作（通常終了）の送信メッセージ作成
        /// </summary>
        /// <returns>SendMessageModel</returns>
        public SendMessageModel CreateSendMsgModelTerminate()
        {
            // Only the two message kinds are set; no device name, job ids or sub-model are filled
            // in.
            SendMessageModel ret = new SendMessageModel();
            ret.ParentMessageKbn = MessageKbn.Terminate;
            ret.MessageKbn = MessageKbn.Terminate;

            return ret;
        }

        /// <summary>
        /// データ電文(@Data)の操作（通常終了）をパース
        /// </summary>
        /// <param name="msgModel">メッセージModel</param>
        /// <returns>ReceiveMessageModel</returns>
        public ReceiveMessageModel GetParamTerminate(MessageModel msgModel)
        {
            // The Data string is converted whatever the header result is; the result code is not
            // consulted here.
            ReceiveMessageModel ret = new ReceiveMessageModel();

            // 送信されたxmlStringをモデルに変換
            ReceiveMsgTerminateCnvModel cnvModel = xmlCls.GetXmlDataToModel<ReceiveMsgTerminateCnvModel>(msgModel.Data);
            // The null-conditional access means a conversion that yields null leaves Error null
            // instead of throwing, unlike the other parsers, which dereference the converted model
            // directly.
            ret.Error = cnvModel?.Error;

            return ret;
        }

        #endregion


        #region 操作（強制終了）
        /// <summary>
        /// データ電文(@Data)の操作（強制終了）の送信メッセージ作成
        /// </summary>
        /// <returns>SendMessageModel</returns>
        public SendMessageModel CreateSendMsgModelForcedTerminate()
        {
            SendMessageModel ret = new SendMessageModel();
            // Forced termination sets only the message kinds, with no device or data payload. Its
            // reply is parsed by GetParamForcedTerminate.
            ret.ParentMessageKbn = MessageKbn.ForcedTerminate;
            // Parent and child kind are the same value, matching the normal terminate builder.
            ret.MessageKbn = MessageKbn.ForcedTerminate;

            return ret;
        }

        #endregion
    }
}
