/*
 * Turns replies from a device into receive models and builds the send models and XML data tags for
 * the specify-execution-order, delete-job-queue, copy-job and delete-job requests. Each request
 * goes through a pair of steps: a CreateSendMsgModel method copies the needed values out of the
 * ModelManagementModel, and a CreateDataTag method serializes them with xmlCls. Each reply is
 * handled by a GetParam method, which deserializes msgModel.Data with xmlCls.GetXmlDataToModel and
 * moves the reply's Error onto the ReceiveMessageModel. The save-job reply handler also uses the
 * shared fields jobUtil, deviceRegisterInfos and environment to rebuild job parameters and job
 * folder paths.
 */
using System.Collections.Generic;
using System.Linq;
using cmnDataClassBases.Cls;
using cmnDataClassBases.Extension;
using cmnDataClassBases.Model;
using cmnUiBases.Const;
using cmnUiBases.Model;
using cmnUiBases.MsgModel;
using cmnUiBases.Util;
using static cmnUiBases.Const.MessageConst;

namespace msgUiControl.Proc
{
	/// <summary>
	/// 明細設定メッセージ処理クラス
	/// </summary>
	public partial class ProcMsgDetail
	{
		/// <summary>
		/// ジョブ情報保存 受信メッセージモデルの取得
		/// </summary>
		/// <param name="msgModel">解析後のメッセージモデル</param>
		/// <returns>ジョブ情報保存 受信メッセージモデル</returns>
		public ReceiveMessageModel GetParamSaveJobCondition(MessageModel msgModel, SendMessageModel sendModel)
		{
			// The Target is rebuilt from the sent request's type and template type, so later steps
			// and callers can tell which kind of save this reply answers.
			ReceiveMessageModel receiveMessageModel = new ReceiveMessageModel();
			receiveMessageModel.Target = new TargetParameterModel
			{
				ParameterType = sendModel.SaveJob.Target.ParameterType,
				VariableTemplateType = sendModel.SaveJob.Target.VariableTemplateType,
			};

			// A ParameterTypeKbn with no case here returns a model that holds only the Target type
			// fields and has no Error set.
			switch (sendModel.SaveJob.Target.ParameterType)
			{
				case ParameterTypeKbn.Job:
					ReceiveMsgSaveJobConditionCnvModel saveJobCondition
						= xmlCls.GetXmlDataToModel<ReceiveMsgSaveJobConditionCnvModel>(msgModel.Data);
					// The job list starts as the list that was sent, so a job the reply does not
					// mention keeps its sent parameters, and only matched entries are replaced
					// below.
					receiveMessageModel.Jobs = sendModel.SaveJob.Target.Jobs;
					// When the result is not OK, the method returns early with the reply's Error,
					// and the sent job list comes back unchanged.
					if (msgModel.Header.ResultKbn == MessageResultKbn.OK)
					{
						//ジョブを更新する
						if (saveJobCondition.Jobs.IsNotEmpty())
						{
							foreach (MsgTagJobModel jobTag in saveJobCondition.Jobs)
							{
								if (jobTag.Value != null)
								{
									// The tag is marked as CDATA data format before its Value is
									// parsed into job parameters.
									jobTag.DataFormatKbn = MessageDataFormatKbn.Cdata;
									JobParameterModel updJob = jobUtil.GetJobParameter(jobTag.Value);
									int updIndex = receiveMessageModel.Jobs.FindIndex(m => m.Job.JobId == jobTag.JobId);
									// deviceRegisterInfos is reached with ?., so when it is null,
									// or no registered device has the job's DeviceName, register
									// stays null and JobPath is left as parsed.
									DeviceRegisterInfoModel register = deviceRegisterInfos?.Find(m => m.DeviceName == updJob.Job.DeviceName);
									//ジョブ情報更新
									if (register != null)
									{
										// The path is root, device number, then job id. For
										// example, JobRootDirectory "C:\Jobs", DeviceNo "01" and
										// JobId "J1" give "C:\Jobs\01\J1", and GetFullPath
										// normalizes any relative segments.
										updJob.JobPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(environment.JobRootDirectory, register.DeviceNo, updJob.Job.JobId));
									}
									receiveMessageModel.Jobs[updIndex] = updJob;
								}
							}
						}
						//ジョブ色置き換え情報更新(Variable印刷連動用)
						if (saveJobCondition.ColorReplaces.IsNotEmpty())
						{
							// A new list is made only when the reply carries color replacements,
							// and any entries whose Value is null are skipped.
							receiveMessageModel.ColorReplaces = new List<ColorReplaceModel>();
							foreach (MsgTagColorReplaceModel colorReplace in saveJobCondition.ColorReplaces)
							{
								if (colorReplace.Value != null)
								{
									colorReplace.DataFormatKbn = MessageDataFormatKbn.Cdata;
									ColorReplaceModel updColorReplace = xmlCls.GetXmlDataToModel<ColorReplaceModel>(colorReplace.Value);
									// The JobId on the outer tag is copied onto the parsed model,
									// so each replacement stays tied to the job it came with.
									updColorReplace.JobId = colorReplace.JobId;
									receiveMessageModel.ColorReplaces.Add(updColorReplace);
								}
							}
						}
					}
					else
					{
						receiveMessageModel.Error = saveJobCondition.Error;
						return receiveMessageModel;
					}
					break;
				
				// This case and the similar ones below echo the section that was sent back into
				// Target and take only Error from the reply. The ?. lets a null parse result give
				// a null Error.
				case ParameterTypeKbn.PrintArea:
					ReceiveMsgSavePrintAreaCnvModel savePrintArea
						= xmlCls.GetXmlDataToModel<ReceiveMsgSavePrintAreaCnvModel>(msgModel.Data);
					receiveMessageModel.Target.PrintArea = sendModel.SaveJob.Target.PrintArea;
					receiveMessageModel.Error = savePrintArea?.Error;
					break;
				
				case ParameterTypeKbn.DeviceAdjust:
					ReceiveMsgSaveDeviceAdjustCnvModel saveDeviceAdjust
						= xmlCls.GetXmlDataToModel<ReceiveMsgSaveDeviceAdjustCnvModel>(msgModel.Data);
					receiveMessageModel.Target.DeviceAdjust = sendModel.SaveJob.Target.DeviceAdjust;
					receiveMessageModel.Error = saveDeviceAdjust?.Error;
					break;
				
				case ParameterTypeKbn.Jig:
					ReceiveMsgSaveJigCnvModel saveJig
						= xmlCls.GetXmlDataToModel<ReceiveMsgSaveJigCnvModel>(msgModel.Data);
					receiveMessageModel.Target.Jig = sendModel.SaveJob.Target.Jig;
					receiveMessageModel.Error = saveJig?.Error;
					break;
				

				case ParameterTypeKbn.ColorAdjust:
					ReceiveMsgSaveColorAdjustCnvModel saveColorAdjust
						= xmlCls.GetXmlDataToModel<ReceiveMsgSaveColorAdjustCnvModel>(msgModel.Data);
					receiveMessageModel.Target.ColorAdjust = sendModel.SaveJob.Target.ColorAdjust;
					receiveMessageModel.Error = saveColorAdjust?.Error;
					break;
				
				case ParameterTypeKbn.ColorCollectionOrder:
					ReceiveMsgSaveColorCollectionOrderCnvModel saveColorCollectionOrder
						= xmlCls.GetXmlDataToModel<ReceiveMsgSaveColorCollectionOrderCnvModel>(msgModel.Data);
					receiveMessageModel.Target.ColorCollectionOrder = sendModel.SaveJob.Target.ColorCollectionOrder;
					receiveMessageModel.Error = saveColorCollectionOrder?.Error;
					break;
			
				// Both collection kinds share one reply model and echo the same ColorCollection
				// section.
				case ParameterTypeKbn.ColorCollection:
				case ParameterTypeKbn.ColorCollectionAdjust:
					ReceiveMsgSaveColorCollectionCnvModel saveColorCollection
						= xmlCls.GetXmlDataToModel<ReceiveMsgSaveColorCollectionCnvModel>(msgModel.Data);
					receiveMessageModel.Target.ColorCollection = sendModel.SaveJob.Target.ColorCollection;
					receiveMessageModel.Error = saveColorCollection?.Error;
					break;
				
				case ParameterTypeKbn.ColorReplace:
					//色置き換え情報保存
					ReceiveMsgSaveColorReplaceCnvModel saveColorReplace
						= xmlCls.GetXmlDataToModel<ReceiveMsgSaveColorReplaceCnvModel>(msgModel.Data);
					// The single replacement that was sent is wrapped in a list, so callers read
					// ColorReplaces the same way as in the Job case.
					receiveMessageModel.ColorReplaces = new List<ColorReplaceModel>{ sendModel.SaveJob.Target.ColorReplace };
					receiveMessageModel.Error = saveColorReplace.Error;
					//送信メッセージの指定ジョブについてジョブ色置き換え情報を取得
					SetReceiveModelJobs(receiveMessageModel, saveColorReplace.Jobs, msgModel.Header.ResultKbn);
					break;

				case ParameterTypeKbn.VariableTemplate:
					// Every template type other than VariableDataPrinting is handled as a template save.
					// VariableDataPrinting uses its own reply model and also returns the affected jobs.
					if (receiveMessageModel.Target.VariableTemplateType != VariableKbn.VariableDataPrinting)
					{
						ReceiveMsgSaveVariableTemplateCnvModel saveVariableTemplate
							= xmlCls.GetXmlDataToModel<ReceiveMsgSaveVariableTemplateCnvModel>(msgModel.Data);
						receiveMessageModel.Target.VariableDataInfo = sendModel.SaveJob.Target.VariableDataInfo;
						receiveMessageModel.Error = saveVariableTemplate?.Error;
					}
					else
					{
						//Variable印刷連動での印刷データ情報保存
						ReceiveMsgSaveVariablePrintingCnvModel saveVariablePrinting
							= xmlCls.GetXmlDataToModel<ReceiveMsgSaveVariablePrintingCnvModel>(msgModel.Data);
						// The one sent VariableDataInfo is wrapped in a list to fill
						// VariableDataInfos.
						receiveMessageModel.VariableDataInfos = new List<VariableDataInfoModel>{ sendModel.SaveJob.Target.VariableDataInfo };
						receiveMessageModel.Error = saveVariablePrinting.Error;
						//送信メッセージの指定ジョブについてジョブ色置き換え情報を取得
						SetReceiveModelJobs(receiveMessageModel, saveVariablePrinting.Jobs, msgModel.Header.ResultKbn);
					}
					break;

				case ParameterTypeKbn.ColorMatching:
					//デバイス色合わせ情報保存
					ReceiveMsgSaveColorMatchingCnvModel saveColorMatching
						= xmlCls.GetXmlDataToModel<ReceiveMsgSaveColorMatchingCnvModel>(msgModel.Data);
					receiveMessageModel.Target.ColorMatching = sendModel.SaveJob.Target.ColorMatching;
					receiveMessageModel.Error = saveColorMatching?.Error;
					break;
				
				case ParameterTypeKbn.ColorChart:
					ReceiveMsgSaveColorChartCnvModel saveColorChart
						= xmlCls.GetXmlDataToModel<ReceiveMsgSaveColorChartCnvModel>(msgModel.Data);
					// Unlike the other cases, ColorSpace and DeviceName come from the reply rather
					// than from the sent request.
					receiveMessageModel.ColorSpace = saveColorChart.ColorSpace;
					receiveMessageModel.DeviceName = saveColorChart.DeviceName;
					receiveMessageModel.Target.ColorChart = sendModel.SaveJob.Target.ColorChart;
					receiveMessageModel.Error = saveColorChart.Error;
					break;
				
				case ParameterTypeKbn.OptiScoutCutCondition:
					//解像度統一機能位置調整情報保存
					ReceiveMsgSaveOptiScoutCutConditionCnvModel saveOptiScoutCutCondition
						= xmlCls.GetXmlDataToModel<ReceiveMsgSaveOptiScoutCutConditionCnvModel>(msgModel.Data);
					receiveMessageModel.Target.OptiScoutCutCondition = sendModel.SaveJob.Target.OptiScoutCutCondition;
					receiveMessageModel.Error = saveOptiScoutCutCondition?.Error;
					break;
				
				case ParameterTypeKbn.MultipleMediaSizePrintList:
					//多面付印刷サイズ情報保存
					ReceiveMsgMultipleMediaPrintSizeCnvModel saveMultipleMediaPrintSize
						= xmlCls.GetXmlDataToModel<ReceiveMsgMultipleMediaPrintSizeCnvModel>(msgModel.Data);
					// The single sent MultipleMediaSize is wrapped in a list for
					// MultipleMediaSizeModels.
					receiveMessageModel.MultipleMediaSizeModels = new List<MultipleMediaSizeModel>{ sendModel.SaveJob.Target.MultipleMediaSize };
					receiveMessageModel.Error = saveMultipleMediaPrintSize?.Error;
					break;
			}
			return receiveMessageModel;
		}

		/// <summary>
		/// 指定実行順 送信モデルの作成
		/// </summary>
		/// <param name="mngModel">メッセージ共通管理モデル</param>
		/// <returns>指定実行順 送信モデル</returns>
		public SendMessageModel CreateSendMsgModelSpecifyExecOrder(ModelManagementModel mngModel)
		{
			SendMessageModel sendModel = new SendMessageModel();
			// This is the only send model in this file that sets UsingDevice explicitly, and it
			// sets it to false.
			sendModel.UsingDevice = false;
			sendModel.DeviceName = mngModel.DeviceRegisterInfo.DeviceName;
			sendModel.ParentMessageKbn = MessageKbn.SpecifyExecOrder;
			// The parent kind and the message kind are the same, so the request is a single step
			// of its own.
			sendModel.MessageKbn = MessageKbn.SpecifyExecOrder;
			//送信メッセージに固有ジョブIDを設定
			sendModel.UniqueJobIds = mngModel.MsgArgInfo.SpecifyExecOrder.UniqueJobIds;
			return sendModel;
		}

		/// <summary>
		/// 指定実行順のデータタグの作成
		/// </summary>
		/// <param name="sendModel">指定実行順 送信モデル</param>
		/// <returns>シリアライズした指定実行順情報(データタグ付き)</returns>
		public string CreateDataTagSpecifyExecOrder(SendMessageModel sendModel)
		{
			SendMsgSpecifyExecOrderCnvModel sendMsg = new SendMsgSpecifyExecOrderCnvModel();
			sendMsg.Devices = new List<MsgTagSpecifyExecOrderDeviceCnvModel>();
			MsgTagSpecifyExecOrderDeviceCnvModel device = new MsgTagSpecifyExecOrderDeviceCnvModel();

			// With no unique job IDs, the Devices list stays empty and no device element is
			// written. For example, IDs ["a","b"] give one device entry with two order entries, a
			// then b.
			if (sendModel.UniqueJobIds.IsNotEmpty())
			{
				device.DeviceName = sendModel.DeviceName;
				device.order = new List<MsgTagSpecifyExecOrderUniqJobIdCnvModel>();
				foreach (string uniqueJobId in sendModel.UniqueJobIds)
				{
					device.order.Add(new MsgTagSpecifyExecOrderUniqJobIdCnvModel { UniqueJobId = uniqueJobId });
				}
				sendMsg.Devices.Add(device);
			}

			// The model is serialized to an XML string, and SubstringDataTag then reduces it to
			// the data tag that is returned. The other CreateDataTag methods here follow the same
			// two steps.
			string dataTag = xmlCls.CreateModelToXmlString(sendMsg, false);
			dataTag = xmlCls.SubstringDataTag(dataTag);
			return dataTag;
		}

		/// <summary>
		/// 指定実行順 受信メッセージモデルの取得
		/// </summary>
		/// <param name="msgModel">解析後のメッセージモデル</param>
		/// <returns>指定実行順 受信メッセージモデル</returns>
		public ReceiveMessageModel GetParamSpecifyExecOrder(MessageModel msgModel)
		{
			ReceiveMessageModel receiveMessageModel = new ReceiveMessageModel();
			ReceiveMsgSpecifyExecOrderCnvModel specifyExecOrder
				= xmlCls.GetXmlDataToModel<ReceiveMsgSpecifyExecOrderCnvModel>(msgModel.Data);

			// The whole parsed reply is kept on the receive model, and Error is also lifted out
			// with ?. in case parsing gives null.
			receiveMessageModel.SpecifyExecOrder = specifyExecOrder;
			receiveMessageModel.Error = specifyExecOrder?.Error;

			return receiveMessageModel;
		}

		/// <summary>
		/// ジョブキュー削除 送信モデルの作成
		/// </summary>
		/// <param name="mngModel">メッセージ共通管理モデル</param>
		/// <returns>ジョブキュー削除 送信モデル</returns>
		public SendMessageModel CreateSendMsgModelDeleteJobQueue(ModelManagementModel mngModel)
		{
			SendMessageModel sendModel = new SendMessageModel();
			sendModel.DeviceName = mngModel.DeviceRegisterInfo.DeviceName;
			sendModel.ParentMessageKbn = MessageKbn.DeleteJobQueue;
			sendModel.MessageKbn = MessageKbn.DeleteJobQueue;
			//送信メッセージに固有ジョブIDを設定
			sendModel.UniqueJobIds = mngModel.MsgArgInfo.DeleteJobQueue.UniqueJobIds;
			return sendModel;
		}

		/// <summary>
		/// ジョブキュー削除 データタグの作成
		/// </summary>
		/// <param name="sendModel">ジョブキュー削除 送信モデル</param>
		/// <returns>シリアライズしたジョブキュー削除情報(データタグ付き)</returns>
		public string CreateDataTagDeleteJobQueue(SendMessageModel sendModel)
		{
			SendMsgDeleteJobQueueCnvModel sendMsg = new SendMsgDeleteJobQueueCnvModel();
			if (sendModel.UniqueJobIds.IsNotEmpty())
			{
				foreach (string uniqueJobId in sendModel.UniqueJobIds)
				{
					// One tag is added per ID in the sent order. With no IDs the serialized model
					// holds no entries.
					sendMsg.UniqueJobIds.Add(new MsgTagDeleteJobQueueModel { UniqueJobId = uniqueJobId });
				}
			}

			string dataTag = xmlCls.CreateModelToXmlString(sendMsg, false);
			dataTag = xmlCls.SubstringDataTag(dataTag);
			return dataTag;
		}

		/// <summary>
		/// ジョブキュー削除 受信メッセージモデルの取得
		/// </summary>
		/// <param name="msgModel">解析後のメッセージモデル</param>
		/// <returns>ジョブキュー削除 受信メッセージモデル</returns>
		public ReceiveMessageModel GetParamDeleteJobQueue(MessageModel msgModel)
		{
			ReceiveMessageModel receiveMessageModel = new ReceiveMessageModel();
			ReceiveMsgDeleteJobQueueCnvModel deleteJobQueue
				= xmlCls.GetXmlDataToModel<ReceiveMsgDeleteJobQueueCnvModel>(msgModel.Data);

			// UniqueJobIds is always set to a list, and the list is empty when the reply holds no
			// IDs.
			List<string> uniqueJobIds = new List<string>();
			if (deleteJobQueue.UniqueJobIds.IsNotEmpty())
			{
				// Only the ID strings are taken, in the order the reply lists them.
				uniqueJobIds.AddRange(deleteJobQueue.UniqueJobIds.Select(m => m.UniqueJobId));
			}
			receiveMessageModel.UniqueJobIds = uniqueJobIds;

			receiveMessageModel.Error = deleteJobQueue.Error;

			return receiveMessageModel;
		}

		/// <summary>
		/// 複製情報登録 送信モデルの作成
		/// </summary>
		/// <param name="mngModel">メッセージ共通管理モデル</param>
		/// <returns>複製情報登録 送信モデル</returns>
		public SendMessageModel CreateSendMsgModelCopyJob(ModelManagementModel mngModel)
		{
			SendMessageModel sendModel = new SendMessageModel();
			sendModel.DeviceName = mngModel.DeviceRegisterInfo.DeviceName;
			sendModel.ParentMessageKbn = MessageKbn.CopyJob;
			sendModel.MessageKbn = MessageKbn.CopyJob;
			// The IDs follow the order of SelectedJobs, and the same copy count and RIP flag apply
			// to every selected job.
			sendModel.JobIds = mngModel.SelectedJobs.Select(m => m.JobId).ToList();
			sendModel.CopyJob = new SendMsgCopyJobModel
			{
				NumCopy = mngModel.MsgArgInfo.CopyJob.NumCopy,
				CopyRiped = mngModel.MsgArgInfo.CopyJob.CopyRiped,
			};
			return sendModel;
		}

		/// <summary>
		/// 複製情報登録 データタグの作成
		/// </summary>
		/// <param name="sendModel">複製情報登録 送信モデル</param>
		/// <returns>シリアライズした複製情報登録情報(データタグ付き)</returns>
		public string CreateDataTagCopyJob(SendMessageModel sendModel)
		{
			SendMsgCopyJobCnvModel sendMsg = new SendMsgCopyJobCnvModel();
			sendMsg.NumCopy = sendModel.CopyJob.NumCopy;
			sendMsg.CopyRiped = sendModel.CopyJob.CopyRiped;
			// One job tag is written per ID, carrying only the JobId; NumCopy and CopyRiped are
			// set once for the whole request.
			foreach (string jobId in sendModel.JobIds)
			{
				MsgTagJobModel job = new MsgTagJobModel { JobId = jobId };
				sendMsg.Jobs.Add(job);
			}

			string dataTag = xmlCls.CreateModelToXmlString(sendMsg, false);
			dataTag = xmlCls.SubstringDataTag(dataTag);
			return dataTag;
		}

		/// <summary>
		/// 複製情報登録 受信メッセージモデルの取得
		/// </summary>
		/// <param name="msgModel">解析後のメッセージモデル</param>
		/// <returns>複製情報登録 受信メッセージモデル</returns>
		public ReceiveMessageModel GetParamCopyJob(MessageModel msgModel)
		{
			ReceiveMessageModel receiveMessageModel = new ReceiveMessageModel();
			ReceiveMsgCopyJobCnvModel copyJob
				= xmlCls.GetXmlDataToModel<ReceiveMsgCopyJobCnvModel>(msgModel.Data);
			ReceiveMsgProcessingInfoModel processingInfo = new ReceiveMsgProcessingInfoModel();
			// Only the UID from the reply is passed on, wrapped in a processing-info model for the
			// caller.
			processingInfo.UID = copyJob.UID;

			receiveMessageModel.ProcessingInfo = processingInfo;
			receiveMessageModel.Error = copyJob.Error;

			return receiveMessageModel;
		}

		/// <summary>
        /// JDF情報削除 送信モデルの作成
        /// </summary>
        /// <param name="mngModel">メッセージ共通管理モデル</param>
        /// <returns>JDF情報削除 送信モデル</returns>
        public SendMessageModel CreateSendMsgModelDeleteJob(ModelManagementModel mngModel, ParameterTypeKbn paramKbn)
        {
            // The delete request carries only the fields that the chosen parameter type needs. A
            // type with no case here, such as ColorReplace, gets a target that holds only
            // ParameterType.
            MsgArgDeleteParam param = mngModel.MsgArgInfo.DeleteParam;
            TargetParameterModel target = new TargetParameterModel();
            target.ParameterType = paramKbn;
            switch (paramKbn)
            {
                case ParameterTypeKbn.Job:
                    {
                        target.DeleteJobIds = param.DeleteJobIds;
                        break;
                    }
                case ParameterTypeKbn.PrintArea:
                    {
                        target.DeleteFileName = param.DeleteFileName;
                        // For this type, the editing job's ID is sent in JobId rather than in
                        // DeleteJobIds.
                        target.JobId = param.EditingJobId;
                        break;
                    }
                case ParameterTypeKbn.Jig:
                    {
                        target.DeleteFileName = param.DeleteFileName;
                        target.JobId = param.EditingJobId;
                        break;
                    }
                case ParameterTypeKbn.DeviceAdjust:
                    {
                        target.DeleteFileName = param.DeleteFileName;
                        target.DeleteJobIds = param.DeleteJobIds;
                        break;
                    }
                case ParameterTypeKbn.ColorAdjust:
                    {
                        target.InkSetCode = param.InkSetCode;
                        target.SpecialSetCode = param.SpecialSetCode;
                        target.ProfileName = param.ProfileName;
                        target.DeleteFileName = param.DeleteFileName;
                        target.DeleteJobIds = param.DeleteJobIds;
                        break;
                    }
                case ParameterTypeKbn.ColorCollection:
                    {
                        target.InkSetCode = param.InkSetCode;
                        target.SpecialSetCode = param.SpecialSetCode;
                        target.DeleteFileName = param.DeleteFileName;
                        target.ColorCollection = param.ColorCollection;
                        break;
                    }
				case ParameterTypeKbn.ColorCollectionAdjust:
					{
						//インクセットコード、調色順設定番号はNULLで送信
						//(デバイスはインクセットコード、調色順設定番号がNULLだった場合はインクセットを変更しない)
						target.InkSetCode = "";
						target.SpecialSetCode = 0;
						// Of the deletion arguments, only the file name is taken for this type.
						target.DeleteFileName = param.DeleteFileName;
						break;
					}
				case ParameterTypeKbn.ColorMatching:
                    {
                        target.DeleteFileName = param.DeleteFileName;
                        target.DeleteJobIds = param.DeleteJobIds;
                        break;
                    }
                case ParameterTypeKbn.ColorChart:
                    {
                        target.InkSetCode = param.InkSetCode;
                        target.SpecialSetCode = param.SpecialSetCode;
                        target.DeleteFileName = param.DeleteFileName;
                        target.ColorChart = param.ColorChart;
                        break;
                    }
                case ParameterTypeKbn.OptiScoutCutCondition:
                    {
                        target.DeleteFileName = param.DeleteFileName;
                        target.JobId = param.EditingJobId ;
                        break;
                    }
                case ParameterTypeKbn.VariableTemplate:
                    {
                        target.DeleteFileName = param.DeleteFileName;
                        // The template type goes with the file name so the delete names which kind
                        // of template to remove.
                        target.VariableTemplateType = param.VariableTemplateType;
                        break;
                    }
            }

            SendMessageModel deleteJob = new SendMessageModel();
            deleteJob.DeviceName = mngModel.DeviceRegisterInfo.DeviceName;
            deleteJob.ParentMessageKbn = MessageKbn.DeleteJob;
            deleteJob.MessageKbn = MessageKbn.DeleteJob;
            // The target built above is wrapped in the DeleteJob section, and the device name is
            // taken from the registered device.
            deleteJob.DeleteJob = new SendMsgDeleteJobModel
            {
                Target = target
            };
            return deleteJob;
        }
    }
}
