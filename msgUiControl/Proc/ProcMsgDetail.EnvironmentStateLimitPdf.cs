/*
 * Builds outgoing request models and parses device replies for environment settings, processing
 * state, limits, work folder, hot-folder jobs, PDF creation and job-execution checks. Each message
 * kind follows one path: a CreateSendMsgModel method fills a SendMessageModel with message kinds
 * and parameters. A CreateDataTag method then copies that model into a send conversion model,
 * serializes it through xmlCls and passes the text through SubstringDataTag. When the reply
 * arrives, a Get method deserializes msgModel.Data into a receive conversion model and copies
 * either the payload (header ResultKbn OK) or the Error into a new ReceiveMessageModel. The shared
 * environment field is written by the two environment reply handlers; the save handler reads the
 * SendMessageModel built for the request, so that same instance must be passed back with its
 * reply.
 */
using cmnDataClassBases.Cls;
using cmnDataClassBases.Const;
using cmnDataClassBases.Extension;
using cmnDataClassBases.Model;
using cmnUiBases.Const;
using cmnUiBases.Model;
using cmnUiBases.MsgModel;
using System.Collections.Generic;
using System.Linq;
using UICL = cmnUiBases.Const;

namespace msgUiControl.Proc
{
    /// <summary>環境情報操作クラス</summary>
    public partial class ProcMsgDetail
    {
        /// <summary>
        /// 環境情報設定通知応答取得
        /// </summary>
        /// <param name="msgModel"></param>
        /// <returns>受信メッセージ情報</returns>
        public ReceiveMessageModel GetParamGetEnvironment(MessageModel msgModel)
        {
            // 受信メッセージモデル
            ReceiveMessageModel retModel = new ReceiveMessageModel();
            // 受信用デシリアライズ
            ReceiveMsgGetEnvironmentCnvModel receiveMsgGetEnvModel =
                xmlCls.GetXmlDataToModel<ReceiveMsgGetEnvironmentCnvModel>(msgModel.Data);
            // Data is deserialized before the result is checked, so even an error reply must parse
            // as ReceiveMsgGetEnvironmentCnvModel for its Error to be reached.
            if (msgModel.Header.ResultKbn == MessageConst.MessageResultKbn.OK)
            {
                // Cdata means Value already holds the environment XML as text; otherwise Value is
                // a file path whose XML must be read from disk.
                if (receiveMsgGetEnvModel.Environment.DataFormatKbn == MessageConst.MessageDataFormatKbn.Cdata)
                {
                    // 受信すると見木書換えた文字列があるのでそのままデシリアライズする
                    retModel.Environment = this.xmlCls.GetXmlDataToModel<EnvironmentModel>(receiveMsgGetEnvModel.Environment.Value);
                }
                else
                {
                    // 受信値がファイルパスであるため、受信xmlを読み込みデシリアライズする
                    retModel.Environment = this.xmlCls.GetReadFileXmlDataToModel<EnvironmentModel>(receiveMsgGetEnvModel.Environment.Value);
                }
                // The parsed settings replace the shared environment field only on an OK reply;
                // other methods of this class then see the settings the device reported.
                this.environment = retModel.Environment;
            }
            else
            {
                // On a non-OK reply Environment is left unassigned on the return model and the
                // cached environment field keeps its previous value.
                retModel.Error = receiveMsgGetEnvModel.Error;
            }
            return retModel;
        }
        /// <summary>
        /// 環境情報設定通知送信モデル作成
        /// </summary>
        /// <returns>送信メッセージ情報</returns>
        public SendMessageModel CreateSendMsgModelSaveEnvironment(EnvironmentModel envModel)
        {
            // ParentMessageKbn and MessageKbn are both SaveEnvironment, since this request is not
            // a follow-up of another message.
            SendMessageModel retModel = new SendMessageModel();
            // メッセージ情報
            retModel.ParentMessageKbn = MessageConst.MessageKbn.SaveEnvironment;
            retModel.MessageKbn = MessageConst.MessageKbn.SaveEnvironment;

            // CreateDataTagSaveEnvironment serializes the settings from this property, and
            // GetParamSaveEnvironment caches them from here when the reply is OK.
            retModel.SaveEnvironment = envModel;
            return retModel;
        }
        /// <summary>
        /// 環境情報設定通知送信データタグ作成
        /// </summary>
        /// <param name="sendModel"></param>
        public string CreateDataTagSaveEnvironment(SendMessageModel sendModel)
        {
            string retStr = "";
            // メッセージ作成
            SendMsgSaveEnvironmentCnvModel sendEnvMsg = new SendMsgSaveEnvironmentCnvModel();
            // Settings are always sent inline (Cdata) as XML text, never as a file path.
            MsgTagEnvironmentModel envTag = new MsgTagEnvironmentModel()
            {
                DataFormatKbn = MessageConst.MessageDataFormatKbn.Cdata,
                Value = this.xmlCls.CreateModelToXmlString(sendModel.SaveEnvironment)
            };

            // The settings are serialized twice: first on their own into Value as XML text, then
            // the wrapper around them. The settings therefore travel as string content inside the
            // outer document rather than as child elements.
            sendEnvMsg.Environment = envTag;
            // メッセージのDataタグに格納する文字列を作成
            retStr = this.xmlCls.CreateModelToXmlString(sendEnvMsg);
            // SubstringDataTag is applied once, to the outer document only; the inner settings XML
            // inside Value is left as produced.
            retStr = this.xmlCls.SubstringDataTag(retStr);
            return retStr;
        }
        /// <summary>
        /// 環境情報設定通知応答取得
        /// </summary>
        /// <param name="msgModel"></param>
        /// <param name="sendModel"></param>
        /// <returns>受信メッセージ情報</returns>
        public ReceiveMessageModel GetParamSaveEnvironment(MessageModel msgModel,SendMessageModel sendModel) 
        {
            // 受信メッセージモデル
            ReceiveMessageModel retModel = new ReceiveMessageModel();
            // 受信用デシリアライズ
            ReceiveMsgSaveEnvironmentCnvModel receiveMsgSaveEnvModel =
                xmlCls.GetXmlDataToModel<ReceiveMsgSaveEnvironmentCnvModel>(msgModel.Data);
            // An OK reply carries no settings back, so the values that were sent are taken as the
            // device's new state.
            if (msgModel.Header.ResultKbn == MessageConst.MessageResultKbn.OK)
            {
                // The cache is taken from sendModel, not from the reply. sendModel must therefore
                // be the model built for this same request, and a null SaveEnvironment would set
                // the cached environment to null.
                this.environment = sendModel.SaveEnvironment;
            }
            else
            {
                // On failure only Error is set; the cached environment stays as it was before the
                // save was attempted.
                retModel.Error = receiveMsgSaveEnvModel.Error;
            }
            return retModel;
        }
        /// <summary>
        /// 処理状態取得通知送信モデル作成
        /// </summary>
        /// <returns>送信メッセージ情報</returns>
        public SendMessageModel CreateSendMsgModelGetProcessingState(UICL.MessageConst.MessageKbn parentMsgKbn ,string deviceName ,string uid)
        {
            // ParentMessageKbn records which earlier request is being polled, and uid identifies
            // that request's processing in the data tag.
            SendMessageModel retModel = new SendMessageModel()
            {
                DeviceName = deviceName,
                ParentMessageKbn = parentMsgKbn,
                MessageKbn = UICL.MessageConst.MessageKbn.GetProcessingState,
                UID = uid
            };

            // UsingDevice is false only when the polled request is SaveWorkFolder, matching
            // CreateSendMsgModelSaveWorkFolder. Every other parent kind, including
            // CreateHotFolderJob, gets true here.
            if (retModel.ParentMessageKbn == UICL.MessageConst.MessageKbn.SaveWorkFolder)
            {
                retModel.UsingDevice = false;
            }
            else
            {
                retModel.UsingDevice = true;
            }

            return retModel;
        }
        /// <summary>
        /// 処理状態取得通知送信データタグ作成
        /// </summary>
        /// <param name="sendModel"></param>
        public string CreateDataTagGetProcessingState(SendMessageModel sendModel)
        {
            // 送信登録用モデル作成
            SendMsgGetProcessingStateCnvModel sendJobGetProcessingStateModel = new SendMsgGetProcessingStateCnvModel()
            {
                UID = sendModel.UID,
            };
            // メッセージのDataタグに格納する文字列を作成
            string retStr = this.xmlCls.CreateModelToXmlString(sendJobGetProcessingStateModel);
            // Only the UID goes into the data tag; the device name and parent kind stay on the
            // send model.
            retStr = this.xmlCls.SubstringDataTag(retStr);
            return retStr;
        }
        /// <summary>
        /// 処理状態取得通知応答登録用データ取得
        /// </summary>
        /// <param name="msgModel">受信データ</param>
        /// <returns>受信メッセージ情報</returns>
        public ReceiveMessageModel GetParamGetProcessingState(MessageModel msgModel)
        {
            // 受信メッセージモデル
            ReceiveMessageModel retModel = new ReceiveMessageModel();
            // This handler never looks at the header ResultKbn. The processing info, results, job
            // ids and Error are all copied whatever the result is.
            ReceiveMsgProcessingInfoModel retProcessInfoModel = new ReceiveMsgProcessingInfoModel();

            ReceiveMsgGetProcessingStateCnvModel receiveMsgProcessingStateModel =
                xmlCls.GetXmlDataToModel<ReceiveMsgGetProcessingStateCnvModel>(msgModel.Data);

            retProcessInfoModel.UID = receiveMsgProcessingStateModel.UID;
            // Enum.IsDefined keeps a received value that is not a member of ProcessingStateKbn
            // from being cast into an undefined enum value. Any such value is reported as
            // Processing instead.
            if (System.Enum.IsDefined(typeof(MessageConst.ProcessingStateKbn),receiveMsgProcessingStateModel.ProcessingState))
            {
                retProcessInfoModel.ProcessingState = (MessageConst.ProcessingStateKbn)receiveMsgProcessingStateModel.ProcessingState;
            }
            else
            {
                retProcessInfoModel.ProcessingState = MessageConst.ProcessingStateKbn.Processing;
            }

            // Same guard as for the processing state. An arrangement result outside
            // ArrangementResultKbn becomes None rather than an undefined value.
            if (System.Enum.IsDefined(typeof(ArrangementConst.ArrangementResultKbn), receiveMsgProcessingStateModel.ArrangementResult))
            {
                retModel.ArrangementResult = (ArrangementConst.ArrangementResultKbn)receiveMsgProcessingStateModel.ArrangementResult;
            }
            else
            {
                retModel.ArrangementResult = ArrangementConst.ArrangementResultKbn.None;
            }

            // Same guard again. A grouping result outside GroupingResultKbn becomes None.
            if (System.Enum.IsDefined(typeof(JobGroupingConst.GroupingResultKbn), receiveMsgProcessingStateModel.GroupingResult))
            {
                retModel.GroupingResult = (JobGroupingConst.GroupingResultKbn)receiveMsgProcessingStateModel.GroupingResult;
            }
            else
            {
                retModel.GroupingResult = JobGroupingConst.GroupingResultKbn.None;
            }

            // The loop runs only when Jobs passes IsNotEmpty; job ids are appended to
            // ReceiveJobIds in the order the reply lists them.
            if (receiveMsgProcessingStateModel.Jobs.IsNotEmpty())
            {
                foreach (var job in receiveMsgProcessingStateModel.Jobs)
                {
                    retModel.ReceiveJobIds.Add(job.JobId);
                }
            }
            retModel.ProcessingInfo = retProcessInfoModel;
            // Error is copied unconditionally, so a caller may receive both ProcessingInfo and
            // Error set on the same model.
            retModel.Error = receiveMsgProcessingStateModel.Error;

            return retModel;
        }
        /// <summary>
        /// 制限値取得取得通知送信モデル作成
        /// </summary>
        /// <returns>送信メッセージ情報</returns>
        public SendMessageModel CreateSendMsgModelGetLimit()
        {
            // This request has no parameters beyond its kinds; ParentMessageKbn and MessageKbn are
            // both GetLimit.
            SendMessageModel retModel = new SendMessageModel();
            // WSメッセージ情報
            retModel.ParentMessageKbn = MessageConst.MessageKbn.GetLimit;
            // ResFormatKbn asks for the reply in Cdata form. This matches GetParamGetLimit, which
            // parses Limit.Value directly as XML text and has no file-path branch.
            retModel.MessageKbn = MessageConst.MessageKbn.GetLimit;
            // 送信要求.制限値情報種類 = 1(共通制限)
            retModel.ResFormatKbn = MessageConst.MessageDataFormatKbn.Cdata;

            return retModel;
        }
        /// <summary>
        /// On an OK reply, deserializes the limit XML carried inline in Limit.Value into
        /// LimitPropModel; otherwise copies Error. Unlike the environment handlers, it updates no
        /// shared field.
        /// </summary>
        public ReceiveMessageModel GetParamGetLimit(MessageModel msgModel)
        {
            // 受信メッセージモデル
            ReceiveMessageModel retModel = new ReceiveMessageModel();
            // 受信用デシリアライズ
            ReceiveMsgGetLimitCnvModel receiveMsgLimitModel = xmlCls.GetXmlDataToModel<ReceiveMsgGetLimitCnvModel>(msgModel.Data);

            if (msgModel.Header.ResultKbn == MessageConst.MessageResultKbn.OK)
            {
                // 受信すると見木書換えた文字列があるのでそのままデシリアライズする
                retModel.Limit = this.xmlCls.GetXmlDataToModel<LimitPropModel>(receiveMsgLimitModel.Limit.Value);
            }
            else
            {
                retModel.Error = receiveMsgLimitModel.Error;
            }
            return retModel;
        }
        /// <summary>
        /// 作業フォルダ設定通知送信モデル作成
        /// </summary>
        /// <param name="dstPath">作業フォルダパス</param>
        /// <returns>送信メッセージ情報</returns>
        public SendMessageModel CreateSendMsgModelSaveWorkFolder(string dstPath)
        {
            // Builds the SaveWorkFolder request carrying the destination path for
            // CreateDataTaglSaveWorkFolder.
            SendMessageModel retModel = new SendMessageModel();
            // WSメッセージ情報
            retModel.ParentMessageKbn = MessageConst.MessageKbn.SaveWorkFolder;
            retModel.MessageKbn = MessageConst.MessageKbn.SaveWorkFolder;
            retModel.DstPath = dstPath;
            // UsingDevice is false here, the same value CreateSendMsgModelGetProcessingState
            // chooses when the polled parent is SaveWorkFolder.
            retModel.UsingDevice = false;

            return retModel;
        }
        /// <summary>
        /// 作業フォルダ設定通知送信データタグ作成
        /// </summary>
        /// <param name="sendModel"></param>
        public string CreateDataTaglSaveWorkFolder(SendMessageModel sendModel)
        {
            // Only the work folder path is serialized; no device name or UID is part of this data
            // tag.
            SendingMsgSaveWorkFolderCnvModel workFolderModel = new SendingMsgSaveWorkFolderCnvModel()
            {
                WorkFolderPath = sendModel.DstPath,
            };

            // メッセージのDataタグに格納する文字列を作成
            string retStr = this.xmlCls.CreateModelToXmlString(workFolderModel);
            retStr = this.xmlCls.SubstringDataTag(retStr);
            return retStr;
        }
        /// <summary>
        /// 作業フォルダ設定通知データ取得
        /// </summary>
        /// <returns>受信メッセージ情報</returns>
        public ReceiveMessageModel GetSaveWorkFolder(MessageModel msgModel)
        {
            // An OK reply yields only a ProcessingInfo holding the returned UID, with
            // ProcessingState left unset. That UID can be given to
            // CreateSendMsgModelGetProcessingState with SaveWorkFolder as parent.
            ReceiveMessageModel retModel = new ReceiveMessageModel();
            // 受信用デシリアライズ
            ReceiveMsgSaveWorkFolderCnvModel receiveMsgSaveWorkFolderModel =
                        this.xmlCls.GetXmlDataToModel<ReceiveMsgSaveWorkFolderCnvModel>(msgModel.Data);

            if (msgModel.Header.ResultKbn == MessageConst.MessageResultKbn.OK)
            {
                ReceiveMsgProcessingInfoModel retProcessModel = new ReceiveMsgProcessingInfoModel()
                {
                    UID = receiveMsgSaveWorkFolderModel.UID
                };
                retModel.ProcessingInfo = retProcessModel;
            }
            else
            {
                // On failure ProcessingInfo stays unassigned, so callers must check Error before
                // reading the UID.
                retModel.Error = receiveMsgSaveWorkFolderModel.Error;
            }
            return retModel;
        }
        /// <summary>
        /// ホットフォルダジョブ作成通知送信モデル作成
        /// </summary>
        /// <param name="jobString">
        /// ジョブ文字列　ジョブごとの改行区切りで区切られた単一ジョブ文字列をUTF-8³ジョブ文字列作成⁴
        /// ホットフォルダジョブ作成通知-送信文字列-ジョブ文字列参照
        /// </param>
        /// <returns>送信メッセージ情報</returns>
        public SendMessageModel CreateSendMsgModelCreateHotFolderJob(string jobString)
        {
            SendMessageModel retModel = new SendMessageModel();

            // ParentMessageKbn and MessageKbn are both CreateHotFolderJob.
            retModel.ParentMessageKbn = MessageConst.MessageKbn.CreateHotFolderJob;
            retModel.MessageKbn =  MessageConst.MessageKbn.CreateHotFolderJob;
            // The job string is stored verbatim as CDataString. Its line-per-job format is not
            // checked or split here.
            retModel.CreateHotFolderJobModel = new SendingMsgCreateHotFolderJobCnvModel() { CDataString = jobString };
            // UsingDevice is false for this request. A later processing-state poll built with
            // CreateHotFolderJob as parent gets true instead.
            retModel.UsingDevice = false;

            return retModel;
        }
        /// <summary>
        /// ホットフォルダジョブ作成通知送信データタグ作成
        /// </summary>
        /// <param name="sendModel"></param>
        public string CreateDataTagCreateHotFolderJob(SendMessageModel sendModel)
        {
            // メッセージのDataタグに格納する文字列を作成
            string retStr = this.xmlCls.CreateModelToXmlString(sendModel.CreateHotFolderJobModel);
            // Unlike the other data-tag builders, this one serializes the conversion model already
            // held on the send model rather than building a new one.
            retStr = this.xmlCls.SubstringDataTag(retStr);
            return retStr;
        }
        /// <summary>
        /// ホットフォルダジョブ作成通知処理結果取得
        /// </summary>
        /// <returns>受信メッセージ情報</returns>
        public ReceiveMessageModel GetCreateHotFolderJob(MessageModel msgModel)
        {
            ReceiveMessageModel retModel = new ReceiveMessageModel();
            // 受信用デシリアライズ
            ReceiveMsgCreateHotFolderJobCnvModel receiveMsgGetCreateHotMsgModel =
                        this.xmlCls.GetXmlDataToModel<ReceiveMsgCreateHotFolderJobCnvModel>(msgModel.Data);

            if (msgModel.Header.ResultKbn == MessageConst.MessageResultKbn.OK)
            {
                // 空で送られてきたばあいは値をセットしない
                retModel.UniqueJobId = receiveMsgGetCreateHotMsgModel.UniqueJobId.Key;
                retModel.DeviceName = receiveMsgGetCreateHotMsgModel.DeviceName;
                // Each received job becomes one ReceiveMsgCreateHotFolderJobModel holding its Key
                // as JobId and its FileName, in reply order.
                retModel.CreateHotFolderJobModels =
                        receiveMsgGetCreateHotMsgModel.Jobs?.Select(m=>
                        new ReceiveMsgCreateHotFolderJobModel() { JobId = m.Key, FileName = m.FileName }).ToList();
            }
            else
            {
                retModel.Error = receiveMsgGetCreateHotMsgModel.Error;
                // UsingDevice is set to false only on the error path; an OK reply leaves it at
                // whatever ReceiveMessageModel starts with.
                retModel.UsingDevice = false;
            }
            return retModel;

        }
        /// <summary>
        /// PDF作成通知送信モデル
        /// </summary>
        /// <param name="mngModel">モデル管理情報</param>
        /// <returns>送信メッセージ情報</returns>
        public SendMessageModel CreateSendMsgModelCreatePdf(ModelManagementModel mngModel)
        {
            // Fills the nested model that matches PdfType. For any other PdfType only an empty
            // CreatePdf model is attached, and PdfType itself is not copied onto it.
            SendMessageModel retModel = new SendMessageModel();

            retModel.ParentMessageKbn = MessageConst.MessageKbn.CreatePdf;
            retModel.MessageKbn = MessageConst.MessageKbn.CreatePdf;

            retModel.CreatePdf = new SendMsgCreatePdfModel();
            // JIGパラメータ出力
            if (mngModel.MsgArgInfo.CreatePdf.PdfType == PDFConst.PDFTYPE_JIGOUTLINE)
            {
                // Only the jig-outline branch sets DeviceName on the outer send model;
                // CreateDataTagCreatePdf reads it from there for this type.
                retModel.DeviceName = mngModel.MsgArgInfo.CreatePdf.DeviceName;
                retModel.CreatePdf.PdfType = mngModel.MsgArgInfo.CreatePdf.PdfType;
                retModel.CreatePdf.OutputFilePath = mngModel.MsgArgInfo.CreatePdf.FilePath;
                retModel.CreatePdf.JigOutLinePdfModel = new SendMsgCreateJigOutLinePdfModel()
                {
                    JigParam = mngModel.MsgArgInfo.CreatePdf.JigParam
                };
            }
            // 円周定規出力
            else if (mngModel.MsgArgInfo.CreatePdf.PdfType == PDFConst.PDFTYPE_CIRCUMFERENCE)
            {
                // The circumference branch sets neither a device name nor an output file path;
                // only the drawing parameters travel.
                retModel.CreatePdf.PdfType = mngModel.MsgArgInfo.CreatePdf.PdfType;
                retModel.CreatePdf.CircumFerencePdfModel = new SendMsgCreateCircumFerencePdfModel()
                {
                    DiameterofWork = mngModel.MsgArgInfo.CreatePdf.DiameterofWork,
                    ScaleLength = mngModel.MsgArgInfo.CreatePdf.ScaleLength,
                    LineWidth = mngModel.MsgArgInfo.CreatePdf.LineWidth,
                    LineColor = mngModel.MsgArgInfo.CreatePdf.LineColor,
                    LineColorDensity = mngModel.MsgArgInfo.CreatePdf.LineColorDensity
                };
            }
            // カラーチャート出力
            else if (mngModel.MsgArgInfo.CreatePdf.PdfType == PDFConst.PDFTYPE_COLORCHART)
            {
                // For color charts, the device name and output path go inside the nested
                // ColorChartPdf model, not onto the outer send model.
                retModel.CreatePdf.PdfType = mngModel.MsgArgInfo.CreatePdf.PdfType;
                retModel.CreatePdf.ColorChartPdf = new SendMsgCreateColorChartPdfModel()
                {
                    ColorSpace = mngModel.MsgArgInfo.CreatePdf.ColorSpace,
                    Favorite = mngModel.MsgArgInfo.CreatePdf.Favorite,
                    DeviceName = mngModel.MsgArgInfo.CreatePdf.DeviceName,
                    ColorChartName = mngModel.MsgArgInfo.CreatePdf.ColorChartName,
                    OutputFilePath = mngModel.MsgArgInfo.CreatePdf.FilePath,
                };
            }
            return retModel;
        }
        /// <summary>
        /// PDF作成通知送信データタグ作成
        /// </summary>
        /// <param name="sendModel"></param>
        public string CreateDataTagCreatePdf(SendMessageModel sendModel)
        {
            string retStr = "";
            // Picks the conversion model by PdfType. Each branch reads the nested model filled by
            // the matching branch of CreateSendMsgModelCreatePdf, so PdfType and that nested model
            // must agree. If no branch matches, retStr stays "" when it reaches SubstringDataTag.
            if (sendModel.CreatePdf.PdfType == PDFConst.PDFTYPE_JIGOUTLINE)
            {
                SendMsgCreatePdfCnvModel createPdfModel = new SendMsgCreatePdfCnvModel()
                {
                    PdfType = sendModel.CreatePdf.PdfType,
                    DeviceName = sendModel.DeviceName,
                    JigParam = sendModel.CreatePdf.JigOutLinePdfModel.JigParam,
                    OutputFilePath = sendModel.CreatePdf.OutputFilePath
                };
                retStr = this.xmlCls.CreateModelToXmlString(createPdfModel);
            }
            else if(sendModel.CreatePdf.PdfType == PDFConst.PDFTYPE_CIRCUMFERENCE)
            {
                SendMsgCreateCircumFerenceCnvModel createCircumFerenceModel = new SendMsgCreateCircumFerenceCnvModel()
                {
                    PdfType = sendModel.CreatePdf.PdfType,
                    DiameterofWork = sendModel.CreatePdf.CircumFerencePdfModel.DiameterofWork,
                    ScaleLength = sendModel.CreatePdf.CircumFerencePdfModel.ScaleLength,
                    LineWidth = sendModel.CreatePdf.CircumFerencePdfModel.LineWidth,
                    LineColor = sendModel.CreatePdf.CircumFerencePdfModel.LineColor,
                    LineColorDensity = sendModel.CreatePdf.CircumFerencePdfModel.LineColorDensity
                };
                retStr = this.xmlCls.CreateModelToXmlString(createCircumFerenceModel);
            }
            else if (sendModel.CreatePdf.PdfType == PDFConst.PDFTYPE_COLORCHART)
            {
                SendMsgCreateColorChartPdfModel model = sendModel.CreatePdf.ColorChartPdf;

                // IsNullOrEmpty treats a null path and an empty path alike. Both select the job
                // conversion model, which has no OutputFilePath member at all.
                if (string.IsNullOrEmpty(model.OutputFilePath))
                {
                    // ファイル作成依頼の場合はファイルパスを送信しない。
                    SendMsgCreateColorChartPdfJobCnvModel createColorChartPdfModel = new SendMsgCreateColorChartPdfJobCnvModel()
                    {
                        PdfType = sendModel.CreatePdf.PdfType,
                        ColorSpace = model.ColorSpace,
                        DeviceName = model.DeviceName,
                        ColorChartName = model.ColorChartName,
                        Favorite = model.Favorite,
                    };
                    retStr = this.xmlCls.CreateModelToXmlString(createColorChartPdfModel);
                }
                else
                {
                    // With a path given, the conversion model that includes OutputFilePath is
                    // used, and the other fields are copied unchanged.
                    SendMsgCreateColorChartPdfCnvModel createColorChartPdfModel = new SendMsgCreateColorChartPdfCnvModel()
                    {
                        PdfType = sendModel.CreatePdf.PdfType,
                        ColorSpace = model.ColorSpace,
                        DeviceName = model.DeviceName,
                        ColorChartName = model.ColorChartName,
                        OutputFilePath = model.OutputFilePath,
                        Favorite = model.Favorite,
                    };
                    retStr = this.xmlCls.CreateModelToXmlString(createColorChartPdfModel);
                }
            }

            // メッセージのDataタグに格納する文字列を作成
            retStr = this.xmlCls.SubstringDataTag(retStr);
            return retStr;
        }
        /// <summary>
        /// PDF作成通知処理結果取得
        /// </summary>
        /// <returns>受信メッセージ情報</returns>
        public ReceiveMessageModel GetCreatePdf(MessageModel msgModel)
        {
            // 受信メッセージモデル
            ReceiveMessageModel retModel = new ReceiveMessageModel();
            // 受信用デシリアライズ
            ReceiveMsgCreatePdfCnvModel receiveMsgCreatePdfModel = xmlCls.GetXmlDataToModel<ReceiveMsgCreatePdfCnvModel>(msgModel.Data);

            // On an OK reply only PdfPath is returned; on failure only Error.
            if (msgModel.Header.ResultKbn == MessageConst.MessageResultKbn.OK)
            {
                // PDFファイルパス
                retModel.PdfPath = receiveMsgCreatePdfModel.PdfPath;
            }
            else
            {
                retModel.Error = receiveMsgCreatePdfModel.Error;
            }
            return retModel;
        }

        /// <summary>
        /// ジョブ実行可否通知送信モデル作成
        /// </summary>
        /// <param name="mngModel">モデル管理情報</param>
        /// <returns>送信メッセージ情報</returns>
        public SendMessageModel CreateSendMsgModelCheckJobExecution(ModelManagementModel mngModel)
        {
            SendMessageModel retModel = new SendMessageModel();
            // WSメッセージ情報
            retModel.ParentMessageKbn = mngModel.MsgArgInfo.JobExecutionParam.ParentMessageKbn;
            retModel.MessageKbn = MessageConst.MessageKbn.CheckJobExecution;
            // 処理ジョブID
            retModel.UniqueJobId = mngModel.MsgArgInfo.JobExecutionParam.UniqueJobID;
            // The device name is taken from the registered device info, not from the message
            // arguments.
            retModel.DeviceName = mngModel.DeviceRegisterInfo.DeviceName;

            return retModel;
        }
        /// <summary>
        /// ジョブ実行可否判定通知送信データタグ作成
        /// </summary>
        /// <param name="sendModel"></param>
        public string CreateDataTagCheckJobExecution(SendMessageModel sendModel)
        {
            // 送信登録用モデル作成
            SendMsgCheckJobExecutionCnvModel jobExecutionModel = new SendMsgCheckJobExecutionCnvModel()
            {
                UniqueJobID = sendModel.UniqueJobId
            };
            // メッセージのDataタグに格納する文字列を作成
            string retStr = this.xmlCls.CreateModelToXmlString(jobExecutionModel);
            retStr = this.xmlCls.SubstringDataTag(retStr);

            return retStr;
        }
        /// <summary>
        /// ジョブ実行可否判定通知応答受信モデル作成
        /// </summary>
        /// <param name="msgModel"></param>
        /// <returns>受信メッセージ情報</returns>
        public ReceiveMessageModel GetCheckJobExecution(MessageModel msgModel)
        {

            // 受信メッセージモデル
            ReceiveMessageModel retModel = new ReceiveMessageModel();
            // 受信用デシリアライズ
            ReceiveMsgCheckJobExecutionCnvModel receiveMsgJobExecutionModel =
                xmlCls.GetXmlDataToModel<ReceiveMsgCheckJobExecutionCnvModel>(msgModel.Data);

            if (msgModel.Header.ResultKbn == MessageConst.MessageResultKbn.OK)
            {
                // Each received entry becomes a tuple of its unique job key, its parsed execute
                // flag and the keys of its jobs, added in reply order.
                receiveMsgJobExecutionModel.ExecuteUniqueJobIDs.ForEach(m => {
                    // Enum.Parse accepts member names or numeric strings. A flag string that
                    // matches neither throws, which abandons the whole reply handling instead of
                    // skipping that one entry.
                    var flag = (CmnConst.JobExecuteFlagKbn)System.Enum.Parse(typeof(CmnConst.JobExecuteFlagKbn), m.JobExecuteFlag);

                    System.Tuple<string, CmnConst.JobExecuteFlagKbn, List<string>> execJobIds =
                        new System.Tuple<string, CmnConst.JobExecuteFlagKbn, List<string>>(m.Key, flag, m.JobIds.Select(j => j.Key).ToList());
                    retModel.ExecUniqueJobIds.Add(execJobIds);
                    // Any single entry with IsPredictRip true switches the RIP mode to
                    // ModePredictRip. A false entry never resets it, so the order of entries does
                    // not matter.
                    if (m.IsPredictRip == true) retModel.ExecRipOnly_RipMode = DefaultPropConst.RipOnlyRipModeKnd.ModePredictRip;
                });
                // Only entries flagged Exec contribute, and their job ids are flattened in order.
                // Example: A(Exec, [j1, j2]) and B(another flag, [j3]) give JobIds j1, j2.
                List<string> jobIds = retModel.ExecUniqueJobIds.Where(m => m.Item2==CmnConst.JobExecuteFlagKbn.Exec).SelectMany(m => m.Item3).ToList();
                if (jobIds.IsNotEmpty()) retModel.JobIds.AddRange(jobIds);
            }
            else
            {
                // On failure ExecUniqueJobIds and JobIds stay as the new ReceiveMessageModel
                // created them, and only Error is set.
                retModel.Error = receiveMsgJobExecutionModel.Error;
            }
            return retModel;
        }
    }
}
