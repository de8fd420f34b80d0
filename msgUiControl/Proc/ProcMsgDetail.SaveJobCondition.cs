/*
 * Converts device messages to models and back, for job attribute change notices and save-condition
 * requests. GetParamJobAttributeChange parses an incoming XML payload into a ReceiveMessageModel,
 * carrying over job ids, jobs, job class, change contents and error. To save,
 * CreateSendMsgModelSaveJobCondition is called first: it copies only the save parameters that one
 * parameter kind needs into a target model. CreateDataTagSaveJobCondition then takes that send
 * model and serializes its target into the data tag string. Parsing and serializing both go
 * through the class's shared xmlCls helper.
 */
using System.Collections.Generic;

using cmnDataClassBases.Cls;
using cmnDataClassBases.Extension;
using cmnDataClassBases.Model;
using cmnUiBases.Cls;
using cmnUiBases.Const;
using cmnUiBases.Model;
using cmnUiBases.MsgModel;


using static cmnUiBases.Const.MessageConst;

namespace msgUiControl.Proc
{
	/// <summary>
	/// 通信データ処理クラス
	/// 通信データ詳細の解析、生成を行う
	/// <para>--------------------------</para>
	/// <para>Ver480 2025.07.04</para>
	/// <para>--------------------------</para>
	/// </summary>
	public partial class ProcMsgDetail
	{
		// -------------- メソッド --------------
		/// <summary>
		/// ジョブ属性変更通知モデルを作成する
		/// </summary>
		/// <param name="msgModel">MessageModel</param>
		/// <returns>通信受信モデル</returns>
		public ReceiveMessageModel GetParamJobAttributeChange(MessageModel msgModel) {
			// The result is filled from the parsed notice below; any field not set here keeps the
			// default of a new ReceiveMessageModel.
			var rcvMsgModel = new ReceiveMessageModel();	// 通信受信モデル
			// Deserializes the message's XML data into the notice model; every later step reads
			// from this parsed copy.
			var receiveModel = xmlCls.GetXmlDataToModel<ReceiveMsgJobAttributeChangeModel>(msgModel.Data);  // 通信受信モデル(通知専用)
			// A separate notice model is built instead of passing the parsed one through, so only
			// the jobs, the job class and the change contents are carried over.
			var recieveMsgJobAttributeChangeModel = new ReceiveMsgJobAttributeChangeModel();  // 受信メッセージモデル(通知専用)

			// 通知モデルの生成
			foreach (var jobModel in receiveModel.Jobs)
			{
				// Each job id goes into both JobIds and ReceiveJobIds, so the two lists hold the
				// same ids in the notice's job order. An empty job list leaves both lists empty.
				rcvMsgModel.JobIds.Add(jobModel.JobId);
				rcvMsgModel.ReceiveJobIds.Add(jobModel.JobId);
				recieveMsgJobAttributeChangeModel.Jobs.Add(jobModel);
			}
			recieveMsgJobAttributeChangeModel.JobClass = receiveModel.JobClass;

			// This must be set before the change contents are built, because the block below
			// writes ContentsOfChange through rcvMsgModel.JobAttributeChange.
			rcvMsgModel.JobAttributeChange = recieveMsgJobAttributeChangeModel;

			// ジョブ変更内容の生成
			if (receiveModel.ContentsOfChange != null)
			{
				// The change contents are rebuilt as a mono-color model. When the notice carries
				// none, ContentsOfChange stays unset.
				var contentsOfChangeMonoColorModel = new ContentsOfChangeMonoColorModel();  // ジョブ変更内容(モノクロ用)

				// UV mode is copied for every job class, unlike the replacement fields below.
				contentsOfChangeMonoColorModel.UvMode = receiveModel.ContentsOfChange.UvMode;

				// Ver430.0 211条件取得処理の見直し対応 Start
				if (receiveModel.JobClass == JobClassKbn.MONOCOLOR)
				{
					// The replacement color and ink codes are taken only for MONOCOLOR jobs; for
					// other classes they keep the new model's defaults.
					contentsOfChangeMonoColorModel.MonoColorReplacementSrcColor = receiveModel.ContentsOfChange.MonoColorReplacementSrcColor;
					// The ink codes are copied into a new list, so later changes to the parsed
					// notice do not reach the result. The List constructor throws if the parsed
					// list is null.
					contentsOfChangeMonoColorModel.MonoColorReplacementInkCodes = new List<int>(receiveModel.ContentsOfChange.MonoColorReplacementInkCodes);
				}
				// Ver430.0 211条件取得処理の見直し対応 End

				rcvMsgModel.JobAttributeChange.ContentsOfChange = contentsOfChangeMonoColorModel;
			}

			// Ver430.0 208条件取得処理の見直し対応 Start
			rcvMsgModel.Error = receiveModel.Error;
			// Ver430.0 208条件取得処理の見直し対応 End

			return rcvMsgModel;
		}

		/// <summary>
		/// 条件設定要求を生成する
		/// </summary>
		/// <param name="mngModel">管理モデル</param>
		/// <param name="paramKbn">種別</param>
		/// <returns>条件設定要求モデル</returns>
		public SendMessageModel CreateSendMsgModelSaveJobCondition(ModelManagementModel mngModel, ParameterTypeKbn paramKbn)
		{
			// s is the save parameter set from the management model. Each case copies only the
			// fields its kind uses, and every other target field keeps its default. A kind with no
			// case gets a target with only ParameterType set.
			var s = mngModel.MsgArgInfo.SaveParam;
			var target = new TargetParameterModel();
			// 種別の追加が行われた場合、下記にモデルへの設定処理を追加する
			target.ParameterType = paramKbn;
			switch (paramKbn)
			{
				case ParameterTypeKbn.Job:
					target.Jobs = s.Jobs;
					target.IsBanRecompoite = s.IsBanRecompoite;
					break;
				case ParameterTypeKbn.PrintArea:
					target.PrintArea = s.PrintArea;
					break;
				case ParameterTypeKbn.DeviceAdjust:
					target.DeviceAdjust = s.DeviceAdjust;
					break;
				case ParameterTypeKbn.Jig:
					target.Jig = s.Jig;
					break;
				case ParameterTypeKbn.ColorAdjust:
					target.InkSetCode = s.InkSetCode;
					target.SpecialSetCode = s.SpecialSetCode;
					target.ProfileName = s.ProfileName;
					target.ColorAdjust = s.ColorAdjust;
					break;
				case ParameterTypeKbn.ColorCollectionOrder:
					target.InkSetCode = s.InkSetCode;
					target.SpecialSetCode = s.SpecialSetCode;
					target.ColorCollectionOrder = s.ColorCollectionOrder;
					break;
				case ParameterTypeKbn.ColorCollection:
					target.InkSetCode = s.InkSetCode;
					target.SpecialSetCode = s.SpecialSetCode;
					target.ColorCollection = s.ColorCollection;
					break;
				case ParameterTypeKbn.ColorCollectionAdjust:
					// ColorCollectionAdjust blanks the ink set code and special set code even when
					// s holds them, but still sends the collection. The data tag builder also
					// writes these empty for this kind.
					target.InkSetCode = "";
					target.SpecialSetCode = 0;
					target.ColorCollection = s.ColorCollection;
					break;
				case ParameterTypeKbn.ColorReplace:
					// The job id is read from the color replace model itself, so s.ColorReplace
					// must be set for this kind. The same holds for VariableDataInfo and
					// MultipleMediaSize below.
					target.JobId = s.ColorReplace.JobId;
					target.ColorReplace = s.ColorReplace;
					break;
				case ParameterTypeKbn.VariableTemplate:
					target.JobId = s.VariableDataInfo.JobId;
					target.VariableDataInfo = s.VariableDataInfo;
					target.VariableTemplateType = s.VariableTemplateType;
					break;
				case ParameterTypeKbn.ColorMatching:
					target.ColorMatching = s.ColorMatching;
					break;
				case ParameterTypeKbn.ColorChart:
					target.InkSetCode = s.InkSetCode;
					target.SpecialSetCode = s.SpecialSetCode;
					target.ColorChart = s.ColorChart;
					break;
				case ParameterTypeKbn.OptiScoutCutCondition:
					target.OptiScoutCutCondition = s.OptiScoutCutConditionModel;
					break;
				case ParameterTypeKbn.MultipleMediaSizePrintList:
					target.JobId = s.MultipleMediaSize.JobId;
					target.MultipleMediaSize = s.MultipleMediaSize;
					break;
			}

			var model = new SendMessageModel();
			// The device name comes from the registered device info. It is cleared again below for
			// ColorCollectionAdjust.
			model.DeviceName = mngModel.DeviceRegisterInfo.DeviceName;
			// The parent kind and the kind are both SaveJobCondition, so a reply is matched back
			// to this request kind.
			model.ParentMessageKbn = MessageKbn.SaveJobCondition;
			model.MessageKbn = MessageKbn.SaveJobCondition;
			// Target is the only content of the save payload; CreateDataTagSaveJobCondition reads
			// it back through SaveJob.Target.
			model.SaveJob = new SendMsgSaveJobConditionModel() { Target = target };

			// For ColorCollectionAdjust the request carries no device name. This matches the
			// data tag, which also sends an empty device name for this kind.
			if (paramKbn == ParameterTypeKbn.ColorCollectionAdjust){
				model.DeviceName = "";
			}
			return model;

		}

		/// <summary>
		/// 条件設定要求のデータタグを生成する
		/// </summary>
		/// <param name="sendModel">条件設定要求モデル</param>
		/// <returns>データタグ</returns>
		public string CreateDataTagSaveJobCondition(SendMessageModel sendModel)
		{
			// Only the Job case uses this converter, to write each job's parameters as INI
			// text.
			JobIniConvertCls jobIni = new JobIniConvertCls();
			// target is expected to be the one set by CreateSendMsgModelSaveJobCondition, so each
			// case reads only the fields that method filled for the same kind.
			var target = sendModel.SaveJob.Target;
			// This stays empty, and is returned as is, for a parameter type with no case below.
			string datatag = string.Empty;
			// 種別設定
			switch (target.ParameterType)
			{
				case ParameterTypeKbn.Job:
					var job = new SendMsgSaveJobConditionCnvModel();
					// Only Job sets DataFormat and ResFormat as ids. The other kinds set
					// DataFormatKbn on the parameter type instead.
					job.ParameterType.Value = target.ParameterType.GetKbnId();
					// DataFormat and ResFormat both get the Cdata id, matching the Cdata format
					// given to each job entry below.
					job.ParameterType.DataFormat = MessageDataFormatKbn.Cdata.GetKbnId();
					job.ParameterType.ResFormat = MessageDataFormatKbn.Cdata.GetKbnId();
					job.IsBanRecompoite = target.IsBanRecompoite;
					// One entry is added per job, in list order. Each entry is keyed by the job id
					// of its Job and carries that job's INI text in Cdata format.
					foreach (var jobModel in target.Jobs)
					{
						var jobData = new MsgTagJobModel();
						jobData.DataFormatKbn = MessageDataFormatKbn.Cdata;
						jobData.JobId = jobModel.Job.JobId;
						jobData.Value = jobIni.CreateJobParamIni(jobModel);
						job.Jobs.Add(jobData);
					}
					// モデルをXMLに変換する
					datatag = xmlCls.CreateModelToXmlString<SendMsgSaveJobConditionCnvModel >(job, false);
					// データタグ部分抜出
					datatag = xmlCls.SubstringDataTag(datatag);
					break;
				case ParameterTypeKbn.PrintArea:
					// Every case from here has the same shape. The parameter model is serialized
					// to XML and stored as the Cdata value of an inner element. The wrapper model
					// is then serialized, and SubstringDataTag cuts the data tag part out of that
					// full XML string.
					SendMsgSavePrintAreaCnvModel printArea = new SendMsgSavePrintAreaCnvModel();
					printArea.ParameterType.Value = target.ParameterType.GetKbnId();
					printArea.ParameterType.DataFormatKbn = MessageDataFormatKbn.Cdata;
					// This is the device name set on the send model, which is the registered
					// device's name for this kind.
					printArea.DeviceName = sendModel.DeviceName;
					printArea.PrintArea.FileName = target.PrintArea.FileName;
					printArea.PrintArea.DataFormatKbn = MessageDataFormatKbn.Cdata;
					printArea.PrintArea.Value = xmlCls.CreateModelToXmlString<PrintAreaModel>(target.PrintArea, false);
					//モデルをXMLに変換する
					datatag = xmlCls.CreateModelToXmlString<SendMsgSavePrintAreaCnvModel >(printArea, false);
					// データタグ部分抜出
					datatag = xmlCls.SubstringDataTag(datatag);
					break;
				case ParameterTypeKbn.DeviceAdjust:
					var deviceAdj = new SendMsgSaveDeviceAdjustCnvModel();
					deviceAdj.ParameterType.Value = target.ParameterType.GetKbnId();
					deviceAdj.ParameterType.DataFormatKbn = MessageDataFormatKbn.Cdata;
					deviceAdj.DeviceName = sendModel.DeviceName;
					deviceAdj.DeviceAdjust.FileName = target.DeviceAdjust.FileName;
					deviceAdj.DeviceAdjust.DataFormatKbn = MessageDataFormatKbn.Cdata;
					deviceAdj.DeviceAdjust.Value = xmlCls.CreateModelToXmlString<DeviceAdjustModel>(target.DeviceAdjust, false);
					//モデルをXMLに変換する
					datatag = xmlCls.CreateModelToXmlString<SendMsgSaveDeviceAdjustCnvModel >(deviceAdj, false);
					// データタグ部分抜出
					datatag = xmlCls.SubstringDataTag(datatag);
					break;
				case ParameterTypeKbn.Jig:
					SendMsgSaveJigCnvModel jig = new SendMsgSaveJigCnvModel();
					jig.ParameterType.Value = target.ParameterType.GetKbnId();
					jig.ParameterType.DataFormatKbn = MessageDataFormatKbn.Cdata;
					jig.DeviceName = sendModel.DeviceName;
					jig.Jig.FileName = target.Jig.FileName;
					jig.Jig.DataFormatKbn = MessageDataFormatKbn.Cdata;
					jig.Jig.Value = xmlCls.CreateModelToXmlString<JigModel>(target.Jig, false);
					//モデルをXMLに変換する
					datatag = xmlCls.CreateModelToXmlString<SendMsgSaveJigCnvModel >(jig, false);
					// データタグ部分抜出
					datatag = xmlCls.SubstringDataTag(datatag);
					break;
				case ParameterTypeKbn.ColorAdjust:
					var colorAdjust = new SendMsgSaveColorAdjustCnvModel();
					colorAdjust.ParameterType.Value = target.ParameterType.GetKbnId();
					colorAdjust.ParameterType.DataFormatKbn = MessageDataFormatKbn.Cdata;
					colorAdjust.DeviceName = sendModel.DeviceName;
					// The ink set code, special set code and profile name go in as plain fields
					// next to the serialized adjust model.
					colorAdjust.InkSetCode = target.InkSetCode;
					colorAdjust.SpecialSetCode = target.SpecialSetCode;
					colorAdjust.ProfileName = target.ProfileName;
					colorAdjust.ColorAdjust.FileName = target.ColorAdjust.FileName;
					colorAdjust.ColorAdjust.DataFormatKbn = MessageDataFormatKbn.Cdata;
					colorAdjust.ColorAdjust.Value = xmlCls.CreateModelToXmlString<ColorAdjustModel>(target.ColorAdjust, false);
					//モデルをXMLに変換する
					datatag = xmlCls.CreateModelToXmlString<SendMsgSaveColorAdjustCnvModel >(colorAdjust, false);
					// データタグ部分抜出
					datatag = xmlCls.SubstringDataTag(datatag);
					break;
				case ParameterTypeKbn.ColorCollectionOrder:
					var colorCollectionOdr = new SendMsgSaveColorCollectionOrderCnvModel();
					colorCollectionOdr.ParameterType.Value = target.ParameterType.GetKbnId();
					colorCollectionOdr.ParameterType.DataFormatKbn = MessageDataFormatKbn.Cdata;
					colorCollectionOdr.DeviceName = sendModel.DeviceName;
					colorCollectionOdr.InkSetCode = target.InkSetCode;
					colorCollectionOdr.SpecialSetCode = target.SpecialSetCode;
					// Unlike the neighboring kinds, no file name is set for the collection order;
					// only the serialized order model is sent.
					colorCollectionOdr.ColorCollectionOrder.DataFormatKbn = MessageDataFormatKbn.Cdata;
					colorCollectionOdr.ColorCollectionOrder.Value = xmlCls.CreateModelToXmlString<ColorCollectionOrderRootModel>(target.ColorCollectionOrder, false);
					//モデルをXMLに変換する
					datatag = xmlCls.CreateModelToXmlString<SendMsgSaveColorCollectionOrderCnvModel >(colorCollectionOdr, false);
					// データタグ部分抜出
					datatag = xmlCls.SubstringDataTag(datatag);
					break;
				case ParameterTypeKbn.ColorCollection:
					var colColXmlToElm = new SendMsgSaveColorCollectionCnvModel();
					colColXmlToElm.ParameterType.Value = target.ParameterType.GetKbnId();
					colColXmlToElm.ParameterType.DataFormatKbn = MessageDataFormatKbn.Cdata;
					colColXmlToElm.DeviceName = sendModel.DeviceName;
					colColXmlToElm.InkSetCode =  target.InkSetCode;
					colColXmlToElm.SpecialSetCode = target.SpecialSetCode;
					colColXmlToElm.ColorCollection.FileName = target.ColorCollection.FileName;
					colColXmlToElm.ColorCollection.DataFormatKbn = MessageDataFormatKbn.Cdata;
					colColXmlToElm.ColorCollection.Value = xmlCls.CreateModelToXmlString<ColorCollectionModel>(target.ColorCollection, false);
					//モデルをXMLに変換する
					datatag = xmlCls.CreateModelToXmlString<SendMsgSaveColorCollectionCnvModel >(colColXmlToElm, false);
					// データタグ部分抜出
					datatag = xmlCls.SubstringDataTag(datatag);
					break;
				case ParameterTypeKbn.ColorCollectionAdjust:
					var colColXmlToDvc = new SendMsgSaveColorCollectionCnvModel();
					// This kind is sent on the wire with the ColorCollection kind id, not
					// its own. The receiver tells the two apart only by the empty device name, ink
					// set code and special set code set below, so those three fields must stay
					// empty for this case.
					colColXmlToDvc.ParameterType.Value = ParameterTypeKbn.ColorCollection.GetKbnId();//XmlToElmの種別として処理
					colColXmlToDvc.ParameterType.DataFormatKbn = MessageDataFormatKbn.Cdata;
					// 装置にコレクション群ファイルの名称を送信するときだけ種別は2,装置名は空白
					colColXmlToDvc.DeviceName = "";
					colColXmlToDvc.InkSetCode = "";
					colColXmlToDvc.SpecialSetCode = 0;
					// The file name and the serialized collection come from the target just as in
					// the ColorCollection case. Only the kind id and the three emptied fields
					// differ.
					colColXmlToDvc.ColorCollection.FileName = target.ColorCollection.FileName;
					colColXmlToDvc.ColorCollection.DataFormatKbn = MessageDataFormatKbn.Cdata;
					colColXmlToDvc.ColorCollection.Value = xmlCls.CreateModelToXmlString<ColorCollectionModel>(target.ColorCollection, false);
					//モデルをXMLに変換する
					datatag = xmlCls.CreateModelToXmlString<SendMsgSaveColorCollectionCnvModel >(colColXmlToDvc, false);
					// データタグ部分抜出
					datatag = xmlCls.SubstringDataTag(datatag);
					break;
				case ParameterTypeKbn.ColorReplace:
					SendMsgSaveColorReplaceCnvModel colorReplace = new SendMsgSaveColorReplaceCnvModel();
					colorReplace.ParameterType.Value = target.ParameterType.GetKbnId();
					colorReplace.ParameterType.DataFormatKbn = MessageDataFormatKbn.Cdata;
					// Color replace is sent with a job id and no device name. The id is the one
					// copied from the color replace model when the send model was built.
					colorReplace.ColorReplace.JobId = target.JobId;
					colorReplace.ColorReplace.DataFormatKbn = MessageDataFormatKbn.Cdata;
					colorReplace.ColorReplace.Value = xmlCls.CreateModelToXmlString<ColorReplaceModel>(target.ColorReplace, false);
					//モデルをXMLに変換する
					datatag = xmlCls.CreateModelToXmlString<SendMsgSaveColorReplaceCnvModel >(colorReplace, false);
					// データタグ部分抜出
					datatag = xmlCls.SubstringDataTag(datatag);
					break;
				case ParameterTypeKbn.VariableTemplate:
					var variable = new SendMsgSaveVariableDataPrintingCnvModel();
					var varTemp = new SendMsgSaveVariableTemplateCnvModel();

					// Every template type except VariableDataPrinting is sent as a
					// template-save message keyed by template name, with no job id. Only the
					// per-job type goes through the per-job variable data message with the
					// data file path and delete-folder setting. Each branch builds its own model,
					// so the one it leaves unused stays empty.
					if (target.VariableTemplateType != VariableKbn.VariableDataPrinting)
					{
						varTemp.ParameterType.Value = target.ParameterType.GetKbnId();
						varTemp.ParameterType.DataFormatKbn = MessageDataFormatKbn.Cdata;
						// The template type is written as its id. Because of the condition above,
						// this is any template type other than VariableDataPrinting.
						varTemp.VariableTemplateType = target.VariableTemplateType.GetKbnId();
						varTemp.VariableDataPrinting.DataFormatKbn = MessageDataFormatKbn.Cdata;
						// The template name comes from the info's VariableTemplate field, and the
						// whole info model is also sent in serialized form.
						varTemp.VariableDataPrinting.TemplateName = target.VariableDataInfo.VariableTemplate;
						varTemp.VariableDataPrinting.Value = xmlCls.CreateModelToXmlString<VariableDataInfoModel>(target.VariableDataInfo, false);

						//モデルをXMLに変換する
						datatag = xmlCls.CreateModelToXmlString<SendMsgSaveVariableTemplateCnvModel>(varTemp, false);
						// データタグ部分抜出
						datatag = xmlCls.SubstringDataTag(datatag);
					}
					else
					{
						variable.ParameterType.Value = target.ParameterType.GetKbnId();
						variable.ParameterType.DataFormatKbn = MessageDataFormatKbn.Cdata;
						variable.VariableDataPrinting.JobId = target.JobId;
						variable.VariableDataPrinting.DataFilePath = target.VariableDataInfo.DataFilePath;
						// The data file path and the delete-folder setting are sent as plain
						// fields, next to the serialized info model.
						variable.VariableDataPrinting.DelFolder = target.VariableDataInfo.DelFolder;
						variable.VariableDataPrinting.VariableData.DataFormatKbn = MessageDataFormatKbn.Cdata;
						variable.VariableDataPrinting.VariableData.Value = xmlCls.CreateModelToXmlString<VariableDataInfoModel>(target.VariableDataInfo, false);

						//モデルをXMLに変換する
						datatag = xmlCls.CreateModelToXmlString<SendMsgSaveVariableDataPrintingCnvModel>(variable, false);
						// データタグ部分抜出
						datatag = xmlCls.SubstringDataTag(datatag);
					}
					break;
				case ParameterTypeKbn.ColorMatching:
					var colorMatching = new SendMsgSaveColorMatchingCnvModel();
					colorMatching.ParameterType.Value = target.ParameterType.GetKbnId();
					colorMatching.ParameterType.DataFormatKbn = MessageDataFormatKbn.Cdata;
					colorMatching.DeviceName = sendModel.DeviceName;
					colorMatching.ColorMatching.FileName = target.ColorMatching.FileName;
					colorMatching.ColorMatching.DataFormatKbn = MessageDataFormatKbn.Cdata;
					colorMatching.ColorMatching.Value = xmlCls.CreateModelToXmlString<ColorMatchingModel>(target.ColorMatching, false);
					//モデルをXMLに変換する
					datatag = xmlCls.CreateModelToXmlString<SendMsgSaveColorMatchingCnvModel >(colorMatching, false);
					// データタグ部分抜出
					datatag = xmlCls.SubstringDataTag(datatag);
					break;
				case ParameterTypeKbn.ColorChart:
					var chart = new SendMsgSaveColorChartCnvModel();
					chart.ParameterType.Value = target.ParameterType.GetKbnId();
					chart.ParameterType.DataFormatKbn = MessageDataFormatKbn.Cdata;
					chart.ColorSpace = target.ColorChart.ColorSpace;
					// Color space decides what else is sent. For example, a CS_Mcs chart carries
					// the device name, ink set code and special set code. Any other space sends an
					// empty device name and leaves the ink set and special set codes at the
					// wrapper's defaults, even though the target holds values copied for them.
					if (target.ColorChart.ColorSpace != ColorSpaceKbn.CS_Mcs)
					{
						// 装置名、インク、SCを送る必要は無い
						chart.DeviceName = "";
					}
					else
					{
						// 装置名、インク、SCを送る
						chart.DeviceName = sendModel.DeviceName;
						chart.InkSetCode = target.InkSetCode;
						chart.SpecialSetCode = target.SpecialSetCode;
					}
					// The file name and the serialized chart are sent whatever the color space is.
					chart.ColorChart.FileName = target.ColorChart.FileName;
					chart.ColorChart.DataFormatKbn = MessageDataFormatKbn.Cdata;
					chart.ColorChart.Value = xmlCls.CreateModelToXmlString<ColorChartModel>(target.ColorChart, false);

					//モデルをXMLに変換する
					datatag = xmlCls.CreateModelToXmlString<SendMsgSaveColorChartCnvModel>(chart, false);
					// データタグ部分抜出
					datatag = xmlCls.SubstringDataTag(datatag);
					break;
				case ParameterTypeKbn.OptiScoutCutCondition:
					var cutCondition = new SendMsgSaveOptiScoutCutConditionCnvModel();
					cutCondition.ParameterType.Value = target.ParameterType.GetKbnId();
					cutCondition.ParameterType.DataFormatKbn = MessageDataFormatKbn.Cdata;
					// The wrapper's file name slot carries the cut condition's preset name.
					cutCondition.OptiScoutCutCondition.FileName = target.OptiScoutCutCondition.PresetName;
					cutCondition.OptiScoutCutCondition.DataFormatKbn = MessageDataFormatKbn.Cdata;
					cutCondition.OptiScoutCutCondition.Value = xmlCls.CreateModelToXmlString<OptiScoutCutConditionModel>(target.OptiScoutCutCondition, false);
					//モデルをXMLに変換する
					datatag = xmlCls.CreateModelToXmlString<SendMsgSaveOptiScoutCutConditionCnvModel >(cutCondition, false);
					// データタグ部分抜出
					datatag = xmlCls.SubstringDataTag(datatag);
					break;
				case ParameterTypeKbn.MultipleMediaSizePrintList:
					// データ作成
					var sendMsgMedia = new SendMsgSaveMultipleMediaPrintSizeCnvModel();
					sendMsgMedia.ParameterType.Value = target.ParameterType.GetKbnId();
					sendMsgMedia.ParameterType.DataFormatKbn = MessageDataFormatKbn.Cdata;
					// No device name is sent for this kind. The job id here is the one copied from
					// the multiple media size model when the send model was built.
					sendMsgMedia.MultipleMediaSizeParam.JobId = target.JobId;
					sendMsgMedia.MultipleMediaSizeParam.DataFormatKbn = MessageDataFormatKbn.Cdata;

					// The whole media size model is serialized as the Cdata value.
					sendMsgMedia.MultipleMediaSizeParam.Value = xmlCls.CreateModelToXmlString<MultipleMediaSizeModel>(target.MultipleMediaSize, false);
					//モデルをXMLに変換する
					datatag = xmlCls.CreateModelToXmlString<SendMsgSaveMultipleMediaPrintSizeCnvModel >(sendMsgMedia, false);
					// データタグ部分抜出
					datatag = xmlCls.SubstringDataTag(datatag);
					break;
			}

			// Returns only the extracted data tag, or the empty string when no case matched.
			return datatag;
		}

	}
}
