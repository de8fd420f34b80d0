/*
 * Builds the outgoing message models for model-info, cutter model-info and job-creation requests,
 * turns the two info requests into XML data tags, and unpacks the replies into ReceiveMessageModel
 * objects. A model-info round trip runs CreateSendMsgModelGetModelInfo, then
 * CreateDataTagGetModelInfo, and the reply goes to GetParamModelInfo; the cutter flow uses the
 * matching cutter methods. Each step switches on the same flag: the internal code for model info,
 * or the size id for cutter info. One XmlConvertCls instance serves all XML work.
 * SetReceiveModelJobs also reads deviceRegisterInfos and environment to place each job's folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using cmnDataClassBases.Extension;
using cmnDataClassBases.Model;
using cmnUiBases.Cls;
using cmnUiBases.Const;
using cmnUiBases.Model;
using cmnUiBases.MsgModel;
using cmnUiBases.Util;

namespace msgUiControl.Proc
{
    /// <summary>処理の詳細（ユーザインターフェース制御サーバ用）</summary>
    public partial class ProcMsgDetail
    {
        /// <summary>ソリューション利用情報</summary>
        private SolutionInfoModel solutionInfo;
        /// <summary>ソリューション利用情報</summary>
        public SolutionInfoModel SolutionInfo => solutionInfo;
        /// <summary>ソリューションインストール情報</summary>
        private StartInfoModel startInfo;
        /// <summary>ソリューションインストール情報</summary>
        public StartInfoModel StartInfo => startInfo;
        /// <summary>環境情報</summary>
        private EnvironmentModel environment;
        /// <summary>デバイス情報</summary>
        private List<DeviceRegisterInfoModel> deviceRegisterInfos;
        /// <summary>ザービスXMLクラス</summary>
        XmlConvertCls xmlCls = new XmlConvertCls();
        /// <summary>
        /// Turns job JSON text into a JobParameterModel for SetReceiveModelJobs, whether the text
        /// came inline or from a file.
        /// </summary>
        JobUtil jobUtil = new JobUtil();



        /// <summary>コンストラクタ</summary>
        public ProcMsgDetail(StartInfoModel startInfoModel, SolutionInfoModel solutionInfoModel)
        {
            // Both models are kept as given, with no null check, and are exposed read-only through
            // StartInfo and SolutionInfo.
            this.startInfo = startInfoModel;
            this.solutionInfo = solutionInfoModel;
        }



        #region メッセージ受信モデルジョブ情報設定
        /// <summary>メッセージ受信モデルにジョブ情報を設定する</summary>
        /// <param name="retModel">受信情報モデル</param>
        /// <param name="msgTagJobs">受信したジョブメッセージタグ</param>
        /// <param name="msgResultKbn">メッセージ受信種別</param>
        private void SetReceiveModelJobs(ReceiveMessageModel retModel, List<MsgTagJobModel> msgTagJobs, MessageConst.MessageResultKbn msgResultKbn)
        {
            // Jobs is rebuilt on every call and always assigned at the end. A non-OK reply or an
            // empty tag list therefore leaves an empty list, not null.
            var jobModels = new List<JobParameterModel>();
            if(msgTagJobs.IsNotEmpty())
            {
                foreach(var job in msgTagJobs)
                {
                    // Every job id is recorded whatever the result kind, so a failed reply still
                    // reports which jobs it concerned. ReceiveJobIds can thus hold more entries
                    // than Jobs.
                    retModel.ReceiveJobIds.Add(job.JobId);

                    // Job parameters are parsed only for OK replies.
                    if(msgResultKbn == MessageConst.MessageResultKbn.OK)
                    {
                        JobParameterModel jobModel = null;
                        // Only Cdata and File formats are handled. For any other format jobModel
                        // stays null, so the job is left out of Jobs although its id is in
                        // ReceiveJobIds.
                        switch(MessageConst.GetMsgDataFormatKbn(job.DataFormat))
                        {
                            case MessageConst.MessageDataFormatKbn.Cdata:
                                // For Cdata, the tag value is the JSON text itself.
                                jobModel = this.jobUtil.GetJobParameter(job.Value);
                                break;
                            case MessageConst.MessageDataFormatKbn.File:
                                // For File, the tag value is a path. A file that does not exist
                                // leaves jobModel null and the job is skipped without an error.
                                var filePath = job.Value;
                                if(File.Exists(filePath))
                                {
                                    // FileShare.ReadWrite lets the file be opened even while
                                    // another process has it open for writing.
                                    using(var fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                                    using(var srjob = new StreamReader(fs, Encoding.UTF8))
                                    {
                                        // The whole file is read as UTF-8 and parsed in one piece.
                                        var jsonString = srjob.ReadToEnd();
                                        jobModel = this.jobUtil.GetJobParameter(jsonString);
                                    }
                                }
                                break;
                        }
                        
                        if(jobModel != null)
                        {
                            // Matches a device by exact DeviceName, and the first match wins when
                            // names repeat. The list is null until a device registration reply
                            // fills it.
                            var deviceInf = this.deviceRegisterInfos?.Find(m => m.DeviceName == jobModel.Job.DeviceName);
                            // Builds the job folder as JobRootDirectory\DeviceNo\JobId, resolved
                            // to an absolute path. If no registered device matches the job's
                            // DeviceName, or deviceRegisterInfos is null, JobPath is left as the
                            // job text gave it.
                            if(deviceInf != null)
                            {
                                // Example: JobRootDirectory "C:\Jobs", DeviceNo "01" and JobId
                                // "J5" give "C:\Jobs\01\J5". A relative JobRootDirectory is
                                // resolved against the process's current directory by GetFullPath.
                                jobModel.JobPath = Path.GetFullPath(Path.Combine(this.environment.JobRootDirectory, deviceInf.DeviceNo, jobModel.Job.JobId));
                            }

                            // Jobs keep the order of the incoming tags. A tag that produced no
                            // model is left out, so there are no gaps.
                            jobModels.Add(jobModel);
                        }
                    }
                }
            }
            retModel.Jobs = jobModels;
        }
        #endregion



        #region モデル情報取得メッセージ生成
        /// <summary>モデル情報取得(io-table通信)送信メッセージモデル作成</summary>
        /// <param name="mngModel">処理モデル</param>
        /// <param name="isSetInternal">内部テーブルコードを含ませる場合はtrue</param>
        public SendMessageModel CreateSendMsgModelGetModelInfo(ModelManagementModel mngModel, bool isSetInternal)
        {
            // The request and parent kinds are both GetModelInfo, and the reply is requested in
            // Cdata format. GetParamModelInfo still handles replies in the other format.
            var retModel = new SendMessageModel
            {
                DeviceName = mngModel.DeviceRegisterInfo.DeviceName,
                ParentMessageKbn = MessageConst.MessageKbn.GetModelInfo,
                MessageKbn = MessageConst.MessageKbn.GetModelInfo,
                ModelInfo = new SendMsgGetModelInfoModel
                {
                    ResFormat = MessageConst.MessageDataFormatKbn.Cdata,
                    ModelInfoId = mngModel.DeviceRegisterInfo.ModelInfoId,
                    Version = mngModel.DeviceRegisterInfo.Version,
                },
            };
            // With isSetInternal, DeviceRegisterInfo.Internal must be non-null. GetParamModelInfo
            // chooses its branch from its own internalCode argument, not from the reply, so pass
            // it the same code used here.
            if(isSetInternal)
            {
                retModel.ModelInfo.InternalCode = mngModel.DeviceRegisterInfo.Internal.Code;
            }
            return retModel;
        }
        #endregion



        #region カッター情報取得メッセージ生成
        /// <summary>モデルカッター情報取得(io-table通信)送信メッセージモデル作成</summary>
        /// <param name="mngModel">処理モデル</param>
        /// <param name="isSetSizeId">サイズIDを含ませる場合はtrue</param>
        public SendMessageModel CreateSendMsgModelGetModelCutterInfo(ModelManagementModel mngModel, bool isSetSizeId)
        {
            // Only the cutter fields CuuterModelInfoId and CutterVersion are filled; ModelInfoId
            // and Version keep their defaults. CreateDataTagGetCutterModelInfo reads back just
            // these cutter fields.
            var retModel = new SendMessageModel
            {
                DeviceName = mngModel.DeviceRegisterInfo.DeviceName,
                ParentMessageKbn = MessageConst.MessageKbn.GetCutterModelInfo,
                MessageKbn = MessageConst.MessageKbn.GetCutterModelInfo,
                ModelInfo = new SendMsgGetModelInfoModel // カッターは型を流用する
                {
                    ResFormat = MessageConst.MessageDataFormatKbn.Cdata,
                    CuuterModelInfoId = mngModel.DeviceRegisterInfo.CutterDeviceRegisterInfo.ModelInfoId,
                    CutterVersion = mngModel.DeviceRegisterInfo.CutterDeviceRegisterInfo.Version,
                },
            };
            // With isSetSizeId, CutterDeviceRegisterInfo.ModelSize must be non-null.
            // GetParamCutterModelInfo decides between device-wide and size-specific data from its
            // own sizeId argument, so the two calls should agree.
            if(isSetSizeId)
            {
                retModel.ModelInfo.SizeId = mngModel.DeviceRegisterInfo.CutterDeviceRegisterInfo.ModelSize.ModelSizeId;
            }
            return retModel;
        }
        #endregion



        /// <summary>
        /// Copies the four model-info request fields into a serializable model and renders it as
        /// XML through xmlCls. InternalCode is copied even when unset, so whether it shows in the
        /// XML depends on the serializer's handling of null. Expects a model from
        /// CreateSendMsgModelGetModelInfo.
        /// </summary>
        public string CreateDataTagGetModelInfo(SendMessageModel sendModel)
        {
            var cnvModel = new SendMsgGetModelInfoCnvModel
            {
                ModelInfo = new SendMsgTagModelInfoModel
                {
                    ResFormatKbn = sendModel.ModelInfo.ResFormat,
                    ModelInfoId = sendModel.ModelInfo.ModelInfoId,
                    Version = sendModel.ModelInfo.Version,
                    InternalCode = sendModel.ModelInfo.InternalCode,
                },
            };
            // The whole model is rendered first. The next step keeps only the inner data tag for
            // the message body.
            var dataTag = this.xmlCls.CreateModelToXmlString(cnvModel);
            // 外枠タグを削除
            dataTag = this.xmlCls.SubstringDataTag(dataTag);
            return dataTag;
        }

        /// <summary>
        /// Maps the cutter fields CuuterModelInfoId and CutterVersion onto the cutter tag's
        /// ModelInfoId and Version. The plain ModelInfoId and Version are ignored, so this expects
        /// a model from CreateSendMsgModelGetModelCutterInfo.
        /// </summary>
        public string CreateDataTagGetCutterModelInfo(SendMessageModel sendModel)
        {
            var cnvModel = new SendMsgGetCutterModelInfoCnvModel
            {
                CutterModelInfo = new SendMsgTagModelCutterInfoModel
                {
                    ResFormatKbn = sendModel.ModelInfo.ResFormat,
                    ModelInfoId = sendModel.ModelInfo.CuuterModelInfoId,
                    Version = sendModel.ModelInfo.CutterVersion,
                    SizeId = sendModel.ModelInfo.SizeId,
                },
            };
            var dataTag = this.xmlCls.CreateModelToXmlString(cnvModel);
            // 外枠タグを削除
            dataTag = this.xmlCls.SubstringDataTag(dataTag);
            return dataTag;
        }

        /// <summary>
        /// Parses the reply XML, then copies only Error when the result is not OK. On OK it reads
        /// tags as inline XML when the format is Cdata, and passes tag values to
        /// GetReadFileXmlDataToModel otherwise. An empty internalCode selects the four public
        /// settings; a non-empty one selects the Internal group. Properties for tags that are not
        /// read stay unset.
        /// </summary>
        public ReceiveMessageModel GetParamModelInfo(MessageModel msgModel, string internalCode)
        {
            var retModel = new ReceiveMessageModel();
            // The data is parsed before the result check, because the error branch also needs the
            // parsed reply for its Error.
            var recvM = this.xmlCls.GetXmlDataToModel<ReceiveMsgGetModelInfoCnvModel>(msgModel.Data);
            if(msgModel.Header.ResultKbn == MessageConst.MessageResultKbn.OK)
            {
                var modelInfoVersion = recvM.ModelInfo.ModelInfoVersion;
                // Any format other than Cdata falls to the else branch and is handled as the file
                // format.
                if(recvM.ModelInfo.DataFormatKbn == MessageConst.MessageDataFormatKbn.Cdata)
                {
                    MsgTagCdataBase cdTag;
                    // Only whether internalCode is empty matters here; its value is never compared
                    // with the reply.
                    if(string.IsNullOrEmpty(internalCode))
                    {
                        // Each of the four public tags is optional. A missing tag or an empty
                        // value leaves the matching property unset instead of failing.
                        cdTag = modelInfoVersion.UvIrradiation;
                        if(cdTag is not null && !string.IsNullOrEmpty(cdTag.Value))
                        {
                            cdTag.ResFormatKbn = MessageConst.MessageDataFormatKbn.Cdata;
                            retModel.UvIrradiation = this.xmlCls.GetXmlDataToModel<UvIrradiationModel>(cdTag.Value);
                        }
                        cdTag = modelInfoVersion.SpecialPrint;
                        if(cdTag is not null && !string.IsNullOrEmpty(cdTag.Value))
                        {
                            cdTag.ResFormatKbn = MessageConst.MessageDataFormatKbn.Cdata;
                            retModel.SpecialPrint = this.xmlCls.GetXmlDataToModel<SpecialPrintModel>(cdTag.Value);
                        }
                        cdTag = modelInfoVersion.EdgeOptimizerDefault;
                        if(cdTag is not null && !string.IsNullOrEmpty(cdTag.Value))
                        {
                            cdTag.ResFormatKbn = MessageConst.MessageDataFormatKbn.Cdata;
                            retModel.EdgeOptimizerDefault = this.xmlCls.GetXmlDataToModel<EdgeOptimizerDefaultModel>(cdTag.Value);
                        }
                        cdTag = modelInfoVersion.UseSpecialColorStagaHead;
                        if(cdTag is not null && !string.IsNullOrEmpty(cdTag.Value))
                        {
                            cdTag.ResFormatKbn = MessageConst.MessageDataFormatKbn.Cdata;
                            retModel.UseSpecialColorStagaHead = this.xmlCls.GetXmlDataToModel<UseSpecialColorStagaHeadModel>(cdTag.Value);
                        }
                    }
                    else
                    {
                        // Without an Internal element no internal setting is set and no error is
                        // raised. When Internal is present, the first four tags are used without a
                        // null check, so a reply must carry them; the tags after them are
                        // optional.
                        if(modelInfoVersion.Internal is not null)
                        {
                            cdTag = modelInfoVersion.Internal.ExchangeColorCode;
                            cdTag.ResFormatKbn = MessageConst.MessageDataFormatKbn.Cdata;
                            retModel.ExchangeColorCode = this.xmlCls.GetXmlDataToModel<ExchangeColorCodeModel>(cdTag.Value);

                            cdTag = modelInfoVersion.Internal.PrintCondition;
                            cdTag.ResFormatKbn = MessageConst.MessageDataFormatKbn.Cdata;
                            // Print conditions come wrapped in a root model. The ?. yields null
                            // when parsing gives no root, so PrintConditions is then null.
                            retModel.PrintConditions = this.xmlCls.GetXmlDataToModel<PrintConditionRootModel>(cdTag.Value)?.PrintConditions;

                            cdTag = modelInfoVersion.Internal.DeviceFunction;
                            cdTag.ResFormatKbn = MessageConst.MessageDataFormatKbn.Cdata;
                            retModel.DeviceFunction = this.xmlCls.GetXmlDataToModel<DeviceFunctionModel>(cdTag.Value);

                            cdTag = modelInfoVersion.Internal.RlFunction;
                            cdTag.ResFormatKbn = MessageConst.MessageDataFormatKbn.Cdata;
                            retModel.RlFunction = this.xmlCls.GetXmlDataToModel<RlFunctionModel>(cdTag.Value);

                            cdTag = modelInfoVersion.Internal.UvIrradiationForUi;
                            if(cdTag is not null && !string.IsNullOrEmpty(cdTag.Value))
                            {
                                cdTag.ResFormatKbn = MessageConst.MessageDataFormatKbn.Cdata;
                                // The list is unwrapped from its root model. It is only assigned
                                // when the tag exists and has a value.
                                retModel.UvIrradiationForUis = this.xmlCls.GetXmlDataToModel<UvIrradiationForUiRootModel>(cdTag.Value)?.UvIrradiationForUis;
                            }
                            cdTag = modelInfoVersion.Internal.ColorActionDefault;
                            if(cdTag is not null && !string.IsNullOrEmpty(cdTag.Value))
                            {
                                cdTag.ResFormatKbn = MessageConst.MessageDataFormatKbn.Cdata;
                                retModel.ColorActionDefaults = this.xmlCls.GetXmlDataToModel<ColorActionDefaultRootModel>(cdTag.Value)?.ColorActionDefaults;
                            }

                            // Each color replace entry pairs a Cdata block with InkSetCode and
                            // SpecialSetCode, and these codes are copied onto the parsed model. A
                            // block that parses to null is still added, so the list keeps one slot
                            // per entry in order. A null or empty entry list leaves
                            // ColorReplaceActions unset rather than empty.
                            var colorReplaceActions = modelInfoVersion.Internal.ColorReplaceActions;
                            if(colorReplaceActions is not null && colorReplaceActions.Count > 0)
                            {
                                var colorReplaceActionModels = new List<ColorReplaceActionModel>();
                                foreach(var colorReplaceAction in colorReplaceActions)
                                {
                                    colorReplaceAction.ColorReplaceAction.ResFormatKbn = MessageConst.MessageDataFormatKbn.Cdata;
                                    var m = this.xmlCls.GetXmlDataToModel<ColorReplaceActionModel>(colorReplaceAction.ColorReplaceAction.Value);
                                    if(m is not null)
                                    {
                                        m.InkSetCode = colorReplaceAction.InkSetCode;
                                        m.SpecialSetCode = colorReplaceAction.SpecialSetCode;
                                    }
                                    colorReplaceActionModels.Add(m);
                                }
                                retModel.ColorReplaceActions = colorReplaceActionModels;
                            }

                            // Built the same way as the color replace actions: the ink and special
                            // set codes are copied onto each parsed composite, and null results
                            // keep their slot.
                            var jobComposites = modelInfoVersion.Internal.JobComposites;
                            if(jobComposites is not null && jobComposites.Count > 0)
                            {
                                var jobCompositeModels = new List<JobCompositeParamModel>();
                                foreach(var jobComposite in jobComposites)
                                {
                                    jobComposite.JobComposite.ResFormatKbn = MessageConst.MessageDataFormatKbn.Cdata;
                                    var m = this.xmlCls.GetXmlDataToModel<JobCompositeParamModel>(jobComposite.JobComposite.Value);
                                    if(m is not null)
                                    {
                                        m.InkSetCode = jobComposite.InkSetCode;
                                        m.SpecialSetCode = jobComposite.SpecialSetCode;
                                    }
                                    jobCompositeModels.Add(m);
                                }
                                retModel.JobComposites = jobCompositeModels;
                            }
                        }
                    }
                }
                else
                {
                    // File-format public settings follow the same optional-tag rule as the Cdata
                    // branch.
                    if(string.IsNullOrEmpty(internalCode))
                    {
                        // As in the Cdata branch, a missing or empty tag leaves the property unset.
                        var value = modelInfoVersion.UvIrradiation?.Value;
                        if(!string.IsNullOrEmpty(value))
                        {
                            retModel.UvIrradiation = this.xmlCls.GetReadFileXmlDataToModel<UvIrradiationModel>(value);
                        }
                        value = modelInfoVersion.SpecialPrint?.Value;
                        if(!string.IsNullOrEmpty(value))
                        {
                            retModel.SpecialPrint = this.xmlCls.GetReadFileXmlDataToModel<SpecialPrintModel>(value);
                        }
                        value = modelInfoVersion.EdgeOptimizerDefault?.Value;
                        if(!string.IsNullOrEmpty(value))
                        {
                            retModel.EdgeOptimizerDefault = this.xmlCls.GetReadFileXmlDataToModel<EdgeOptimizerDefaultModel>(value);
                        }
                        value = modelInfoVersion.UseSpecialColorStagaHead?.Value;
                        if(!string.IsNullOrEmpty(value))
                        {
                            retModel.UseSpecialColorStagaHead = this.xmlCls.GetReadFileXmlDataToModel<UseSpecialColorStagaHeadModel>(value);
                        }
                    }
                    else
                    {
                        // The same six internal tags are read as in the Cdata branch.
                        // ColorReplaceActions and JobComposites are set only by the Cdata branch.
                        // The first four tags are again required whenever Internal is present.
                        if(modelInfoVersion.Internal is not null)
                        {
                            var value = modelInfoVersion.Internal.ExchangeColorCode.Value;
                            retModel.ExchangeColorCode = this.xmlCls.GetReadFileXmlDataToModel<ExchangeColorCodeModel>(value);

                            value = modelInfoVersion.Internal.PrintCondition.Value;
                            retModel.PrintConditions = this.xmlCls.GetReadFileXmlDataToModel<PrintConditionRootModel>(value)?.PrintConditions;

                            value = modelInfoVersion.Internal.DeviceFunction.Value;
                            retModel.DeviceFunction = this.xmlCls.GetReadFileXmlDataToModel<DeviceFunctionModel>(value);

                            value = modelInfoVersion.Internal.RlFunction.Value;
                            retModel.RlFunction = this.xmlCls.GetReadFileXmlDataToModel<RlFunctionModel>(value);

                            value = modelInfoVersion.Internal.UvIrradiationForUi?.Value;
                            if(!string.IsNullOrEmpty(value))
                            {
                                retModel.UvIrradiationForUis = this.xmlCls.GetReadFileXmlDataToModel<UvIrradiationForUiRootModel>(value)?.UvIrradiationForUis;
                            }
                            value = modelInfoVersion.Internal.ColorActionDefault?.Value;
                            if(!string.IsNullOrEmpty(value))
                            {
                                retModel.ColorActionDefaults = this.xmlCls.GetReadFileXmlDataToModel<ColorActionDefaultRootModel>(value)?.ColorActionDefaults;
                            }
                        }
                    }
                }
            }
            else
            {
                // On a non-OK result only the error detail is returned and every setting stays
                // unset.
                retModel.Error = recvM.Error;
            }
            return retModel;
        }

        /// <summary>
        /// Works like GetParamModelInfo for cutter replies. An empty sizeId returns the device-wide
        /// CutDeviceFunction and CutRlFunction; a non-empty one returns the size-specific CutArea
        /// and CutTool under the SizeId element. Only whether sizeId is empty matters, and its
        /// value is not matched against the reply.
        /// </summary>
        public ReceiveMessageModel GetParamCutterModelInfo(MessageModel msgModel, string sizeId)
        {
            var retModel = new ReceiveMessageModel();
            var recvM = this.xmlCls.GetXmlDataToModel<ReceiveMsgGetCutterModelInfoCnvModel>(msgModel.Data);
            if(msgModel.Header.ResultKbn == MessageConst.MessageResultKbn.OK)
            {
                var modelCutterInfoVersion = recvM.CutterModelInfo.ModelInfoVersion;
                if(recvM.CutterModelInfo.DataFormatKbn == MessageConst.MessageDataFormatKbn.Cdata)
                {
                    MsgTagCdataBase cdTag;
                    if(string.IsNullOrEmpty(sizeId))
                    {
                        cdTag = modelCutterInfoVersion.CutDeviceFunction;
                        if(cdTag is not null && !string.IsNullOrEmpty(cdTag.Value))
                        {
                            cdTag.ResFormatKbn = MessageConst.MessageDataFormatKbn.Cdata;
                            retModel.CutDeviceFunction = this.xmlCls.GetXmlDataToModel<CutDeviceFunctionModel>(cdTag.Value);
                        }
                        cdTag = modelCutterInfoVersion.CutRlFunction;
                        if(cdTag is not null && !string.IsNullOrEmpty(cdTag.Value))
                        {
                            cdTag.ResFormatKbn = MessageConst.MessageDataFormatKbn.Cdata;
                            retModel.CutRlFunction = this.xmlCls.GetXmlDataToModel<CutRlFunctionModel>(cdTag.Value);
                        }
                    }
                    else
                    {
                        // A reply without a SizeId element sets nothing. When SizeId is present,
                        // both CutArea and CutTool must be in it.
                        if(modelCutterInfoVersion.SizeId is not null)
                        {
                            cdTag = modelCutterInfoVersion.SizeId.CutArea;
                            cdTag.ResFormatKbn = MessageConst.MessageDataFormatKbn.Cdata;
                            retModel.CutArea = this.xmlCls.GetXmlDataToModel<CutAreaModel>(cdTag.Value);
                            cdTag = modelCutterInfoVersion.SizeId.CutTool;
                            cdTag.ResFormatKbn = MessageConst.MessageDataFormatKbn.Cdata;
                            retModel.CutTool = this.xmlCls.GetXmlDataToModel<CutToolModel>(cdTag.Value);
                        }
                    }

                }
                else
                {
                    if(string.IsNullOrEmpty(sizeId))
                    {
                        // In the file format the CutDeviceFunction and CutRlFunction tags must
                        // exist, because they are used before the value check. Only an empty value
                        // is skipped.
                        var value = modelCutterInfoVersion.CutDeviceFunction.Value;
                        if(!string.IsNullOrEmpty(value))
                        {
                            retModel.CutDeviceFunction = this.xmlCls.GetReadFileXmlDataToModel<CutDeviceFunctionModel>(value);
                        }
                        value = modelCutterInfoVersion.CutRlFunction.Value;
                        if(!string.IsNullOrEmpty(value))
                        {
                            retModel.CutRlFunction = this.xmlCls.GetReadFileXmlDataToModel<CutRlFunctionModel>(value);
                        }
                    }
                    else
                    {
                        if(modelCutterInfoVersion.SizeId is not null)
                        {
                            // As in the Cdata branch, CutArea and CutTool are both required
                            // whenever SizeId is present.
                            var value = modelCutterInfoVersion.SizeId.CutArea.Value;
                            retModel.CutArea = this.xmlCls.GetReadFileXmlDataToModel<CutAreaModel>(value);
                            value = modelCutterInfoVersion.SizeId.CutTool.Value;
                            retModel.CutTool = this.xmlCls.GetReadFileXmlDataToModel<CutToolModel>(value);
                        }
                    }
                }
            }
            else
            {
                // A non-OK cutter reply carries back only its error detail.
                retModel.Error = recvM.Error;
            }
            return retModel;
        }
        #region ジョブ作成メッセージ生成
        /// <summary>ジョブ作成(単体・複合ジョブ作成時使用)(io-table通信)送信メッセージモデル作成</summary>
        /// <param name="filePathList">登録用ファイルパスリスト</param>
        /// <param name="deviceName">デバイス機種名</param>
        /// <param name="favoriteName">よく使う名称</param>
        public List<SendMessageModel> CreateSendMsgModelCreateJob(List<string> filePathList, string deviceName, string favoriteName)
        {
            // Builds one message per path in list order, each with the same device name and
            // favorite. An empty list yields an empty list.
            var retModels = new List<SendMessageModel>();
            foreach(var filePath in filePathList)
            {
                retModels.Add(this.CreateSendMsgModelCreateJob(filePath, deviceName, favoriteName));
            }
            return retModels;
        }

        /// <summary>ジョブ作成(単体・複合ジョブ作成時使用)(io-table通信)送信メッセージモデル作成</summary>
        /// <param name="filePath">登録用ファイルパス</param>
        /// <param name="deviceName">デバイス機種名</param>
        /// <param name="favoriteName">よく使う名称</param>
        public SendMessageModel CreateSendMsgModelCreateJob(string filePath, string deviceName, string favoriteName)
        {
            // A plain file job: the path travels in ImageValue, and the cut-origin, jig, color
            // chart and auto-execute sections are all null.
            var retModel = new SendMessageModel
            {
                DeviceName = deviceName,
                ParentMessageKbn = MessageConst.MessageKbn.CreateJobFile,
                MessageKbn = MessageConst.MessageKbn.CreateJobFile,
                CreateJob = new SendMsgCreateJobModel
                {
                    FavoriteName = favoriteName,
                    ImageValue = filePath,
                    CutOrgAdjust = null,
                    Jig = null,
                    ColorChart = null,
                    AutoExecute = null,
                }
            };

            return retModel;
        }

        /// <summary>ジョブ作成(カットオリジン調整ジョブ)(io-table通信)送信メッセージモデル作成</summary>
        /// <param name="mngModel">処理モデル</param>
        public SendMessageModel CreateSendMsgModelCreateJobCutOrgAdjust(ModelManagementModel mngModel)
        {
            // The favorite is the first entry whose favoriteParam.IsDefault is true. Favorites
            // must hold at least one default, since the name is read straight from the Find
            // result. ImageValue is empty because this job is built from data, not from an image.
            var retModel = new SendMessageModel
            {
                DeviceName = mngModel.DeviceRegisterInfo.DeviceName,
                ParentMessageKbn = MessageConst.MessageKbn.CreateJobData,
                MessageKbn = MessageConst.MessageKbn.CreateJobData,
                CreateJob = new SendMsgCreateJobModel
                {
                    FavoriteName = mngModel.Favorites.Find(m => m.favoriteParam.IsDefault).FavoriteName,
                    ImageValue = string.Empty/*該当項目なし*/,
                    CutOrgAdjust = new SendMsgCreateJobCutOrgAdjustModel
                    {
                        RegistrerMark = mngModel.MsgArgInfo.CreateJobCutOrgAdjust.RegistrerMark,
                        LabelPrint = mngModel.MsgArgInfo.CreateJobCutOrgAdjust.LabelPrint,
                        TargetJobId = mngModel.MsgArgInfo.CreateJobCutOrgAdjust.TargetJobId,
                        SpotColorName = mngModel.MsgArgInfo.CreateJobCutOrgAdjust.SpotColorName,
                        Jobs = mngModel.MsgArgInfo.CreateJobCutOrgAdjust.Jobs,
                    },
                    Jig = null/*該当項目なし*/,
                    ColorChart = null/*該当項目なし*/,
                    AutoExecute = new SendMsgCreateJobAutoExecuteModel
                    {
                        DelJob = true,
                        PrintPath = mngModel.MsgArgInfo.CreateJobCutOrgAdjust.PrintPath,
                        CutPath = mngModel.MsgArgInfo.CreateJobCutOrgAdjust.CutPath,
                    }
                }
            };

            return retModel;
        }

        /// <summary>ジョブ作成(治具PDF印刷ジョブ)(io-table通信)送信メッセージモデル作成</summary>
        /// <param name="mngModel">処理モデル</param>
        /// <param name="pdfPath">PDFパス</param>
        public SendMessageModel CreateSendMsgModelCreateJobJigOutLine(ModelManagementModel mngModel, string pdfPath)
        {
            // The jig PDF path goes in ImageValue and the jig parameters go in the Jig section.
            // The favorite name comes from the PDF arguments, not from the default favorite.
            var retModel = new SendMessageModel
            {
                DeviceName = mngModel.DeviceRegisterInfo.DeviceName,
                ParentMessageKbn = MessageConst.MessageKbn.CreateJobFix,
                MessageKbn = MessageConst.MessageKbn.CreateJobFix,
                CreateJob = new SendMsgCreateJobModel
                {
                    FavoriteName = mngModel.MsgArgInfo.CreatePdf.Favorite,
                    ImageValue = pdfPath,
                    CutOrgAdjust = null/*該当項目なし*/,
                    Jig = new SendMsgCreateJobJigModel
                    {
                        Jig = mngModel.MsgArgInfo.CreatePdf.JigParam,
                    },
                    ColorChart = null/*該当項目なし*/,
                    AutoExecute = null, //mngModel.MsgArgInfo.CreatePdf.AutoExecute = falseの場合は以降の処理には進まない
                }
            };
            // 自動実行オプションが有効となっている場合は、以降の送信モデル作成の処理を行う
            if(mngModel.MsgArgInfo.CreatePdf.AutoExecute)
            {
                // Only the print path is set; the cut path is empty, so auto-execution covers
                // printing only.
                retModel.CreateJob.AutoExecute = new SendMsgCreateJobAutoExecuteModel
                {
                    DelJob = false,                                         // ジョブ削除は行わない
                    PrintPath = mngModel.MsgArgInfo.CreatePdf.ExecFilePath, // データファイルパス（印刷ジョブデータ）
                    CutPath = string.Empty,                                // データファイルパス（カットジョブデータ）
                };
            }
            return retModel;
        }

        #endregion

    }

}
