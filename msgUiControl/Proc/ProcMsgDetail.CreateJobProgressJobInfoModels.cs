/*
 * Builds outgoing message models and their data payloads for three exchanges: creating a job
 * (including a colour chart job), polling job progress, and querying job information. It also
 * parses the matching replies into ReceiveMessageModel. A CreateSendMsgModel method fills a
 * SendMessageModel with a device name, message kinds and a request section. For create-job and
 * progress messages, a CreateDataTag method then copies that section into a conversion model and
 * turns it into a string through the shared xmlCls. GetParam methods read a reply's Data through
 * the same xmlCls and copy ids, progress entries and errors into a fresh ReceiveMessageModel.
 * GetParamCreateJob appends the created job id to ReceiveJobIds, the list that
 * CreateSendMsgModelGetProgress(ReceiveMessageModel) walks to build one progress request per id.
 * The GetJobInfo builders choose their filter fields from the parameter kind and the acquisition
 * mode.
 */
using System.Collections.Generic;
using System.Linq;
using cmnDataClassBases.Cls;
using cmnDataClassBases.Extension;
using cmnUiBases.Cls;
using cmnUiBases.Const;
using cmnUiBases.Model;
using cmnUiBases.MsgModel;

namespace msgUiControl.Proc {
    /// <summary>
    /// MessageDetail Procクラス
    /// </summary>
    public partial class ProcMsgDetail {

        /// <summary>
        /// SendMessageModel生成（ジョブカラーチャート作成用）
        /// </summary>
        /// <param name="mngModel"></param>
        /// <param name="pdfPath"></param>
        /// <returns></returns>
        public SendMessageModel CreateSendMsgModelCreateJobColorChart(ModelManagementModel mngModel,
            string pdfPath) {
            // Parent and child message kind are both CreateJobJdf, because this request starts its
            // own exchange.
            var sendModel = new SendMessageModel() {
                DeviceName = mngModel.DeviceRegisterInfo.DeviceName,
                ParentMessageKbn = MessageConst.MessageKbn.CreateJobJdf,
                MessageKbn = MessageConst.MessageKbn.CreateJobJdf,
                CreateJob = new SendMsgCreateJobModel() {
                    FavoriteName = mngModel.MsgArgInfo.CreatePdf.Favorite,
                    ImageValue = pdfPath,
                    CutOrgAdjust = null,
                    Jig = null,
                    ColorChart = new SendMsgCreateJobColorChartModel() {
                        ColorSpace = mngModel.MsgArgInfo.CreatePdf.ColorSpace,
                        ColorChartName = mngModel.MsgArgInfo.CreatePdf.ColorChartName,
                    },
                    AutoExecute = null,
                },
            };

            // The result has only the colour chart section filled, with the other three sections
            // null, so CreateDataTagCreateJob emits just the device name, favorite key, image path
            // and colour chart parts. ImageDataFormat is not set here, so the image path's
            // DataFormat comes from whatever value SendMsgCreateJobModel holds by default.
            return sendModel;
        }

        /// <summary>
        /// SendModelよりCreateJob用Model生成
        /// その後xmlに変換し、JobSettingより、Subsutrinbの場合のみ
        /// xml文の後のcdata内のデータを抜き出す。
        /// </summary>
        /// <param name="sendModel"></param>
        /// <returns></returns>
        public string CreateDataTagCreateJob(SendMessageModel sendModel) {
            // Builds the conversion model one section at a time. The device name and favorite key
            // are always copied, and each optional section of sendModel.CreateJob is mapped only
            // when it is present. sendModel.CreateJob is read without a check, so it must be
            // non-null.
            var tagModel = new SendMsgCreateJobCnvModel() {
                DeviceName = sendModel.DeviceName,
                Favorite = new SendMsgCreateJobFavoriteModel() {
                    Key = sendModel.CreateJob.FavoriteName,
                },
            };
            // A null or empty image path takes the else branch, so ImagePath is attached only when
            // there is a path to send.
            if (!string.IsNullOrEmpty(sendModel.CreateJob.ImageValue)) {
                tagModel.ImagePath = new SendMsgCreateJobImagePathModel() {
                    DataFormat = MessageConst.Id(sendModel.CreateJob.ImageDataFormat),
                    Value = sendModel.CreateJob.ImageValue,
                };
            }
            else {
                // ImagePath is set to null explicitly so that an empty path leaves no image path
                // section in the model.
                tagModel.ImagePath = null;
            }

            if (sendModel.CreateJob.CutOrgAdjust != null) {
                // One converter instance is created per call and shared by every job entry in the
                // projection below.
                var iniCls = new JobIniConvertCls();
                tagModel.CutOrgAdjust = new SendMsgCreateJobCutOrgAdjustCnvModel() {
                    RegistrerMark = sendModel.CreateJob.CutOrgAdjust.RegistrerMark,
                    LabelPrint = sendModel.CreateJob.CutOrgAdjust.LabelPrint,
                    TargetJobId = sendModel.CreateJob.CutOrgAdjust.TargetJobId,
                    Jobs = sendModel.CreateJob.CutOrgAdjust.Jobs
                        .Select(m => {
                            // Each CutOrgAdjust job becomes a tag job marked with the CDATA data
                            // format and keyed by its Job.JobId. Its Value is produced by
                            // CreateJobParamIni from the whole job entry. ToList runs this
                            // projection at once, so all entries are converted before the method
                            // moves on.
                            var ret = new MsgTagJobModel();
                            ret.DataFormatKbn = MessageConst.MessageDataFormatKbn.Cdata;
                            ret.JobId = m.Job.JobId;
                            ret.Value = iniCls.CreateJobParamIni(m);
                            return ret;
                        }).ToList(),
                    SpotColorName = sendModel.CreateJob.CutOrgAdjust.SpotColorName,
                };
            }
            // Jig, ColorChart and AutoExecute are copied field by field into their conversion
            // models, and each is skipped when null. For example, the colour chart request built
            // above has null Jig and AutoExecute, so only the ColorChart block runs for it.
            if (sendModel.CreateJob.Jig != null) {
                tagModel.Jig = new SendMsgCreateJobJigCnvModel() {
                    Jig = sendModel.CreateJob.Jig.Jig,
                };
            }
            if (sendModel.CreateJob.ColorChart != null) {
                tagModel.ColorChart = new SendMsgCreateJobColorChartCnvModel() {
                    ColorSpace = sendModel.CreateJob.ColorChart.ColorSpace,
                    ColorChartName = sendModel.CreateJob.ColorChart.ColorChartName
                };
            }
            if (sendModel.CreateJob.AutoExecute != null) {
                tagModel.AutoExecute = new SendMsgCreateJobAutoExecuteCnvModel() {
                    DelJob = sendModel.CreateJob.AutoExecute.DelJob,
                    PrintPath = sendModel.CreateJob.AutoExecute.PrintPath,
                    CutPath = sendModel.CreateJob.AutoExecute.CutPath
                };
            }

            // The model is first turned into an XML string and then passed through
            // SubstringDataTag. The output of that second step, not the full XML, is what this
            // method returns.
            var xml = this.xmlCls.CreateModelToXmlString(tagModel);
            xml = this.xmlCls.SubstringDataTag(xml);

            return xml;
        }

        /// <summary>
        /// ジョブ作成実行結果取得処理
        /// </summary>
        /// <param name="msgModel"></param>
        /// <returns></returns>
        public ReceiveMessageModel GetParamCreateJob(MessageModel msgModel) {

            // recModel starts empty, and only what the reply carries is copied into it.
            var recModel = new ReceiveMessageModel();
            // msgModel.Data holds the reply payload, which xmlCls reads into a
            // ReceiveMsgCreateJobCnvModel.
            var tagModel = this.xmlCls.GetXmlDataToModel<ReceiveMsgCreateJobCnvModel>(msgModel.Data);
            // UniqueJobId and Job are optional in the reply. When either is missing, the matching
            // part of recModel keeps its initial value rather than failing.
            if (tagModel.UniqueJobId != null) {
                recModel.UniqueJobId = tagModel.UniqueJobId.Key;
            }
            if (tagModel.Job != null) {
                // The created job's id is appended to ReceiveJobIds, which is the list
                // CreateSendMsgModelGetProgress(ReceiveMessageModel) reads to build progress
                // requests.
                recModel.ReceiveJobIds.Add(tagModel.Job.JobId);
            }
            // Error is copied whether or not any id was present, so a caller can check it even
            // when the reply names no job.
            recModel.Error = tagModel.Error;

            return recModel;
        }

        /// <summary>
        /// SendMessageModel生成（母船: 進捗情報取得用）
        /// </summary>
        /// <param name="recModel"></param>
        /// <returns></returns>
        public List<SendMessageModel> CreateSendMsgModelGetProgress(ReceiveMessageModel recModel) {
            // For example, ReceiveJobIds of "A" and "B" gives two GetProgress messages. Both carry
            // recModel's DeviceName and ParentMessageKbn; the first has UniqueJobIds ["A"] and the
            // second ["B"].
            var ret = new List<SendMessageModel>();
            // One message is added per entry in ReceiveJobIds, each carrying that id. An empty
            // ReceiveJobIds gives an empty list.
            foreach (var id in recModel.ReceiveJobIds) {
                ret.Add(new SendMessageModel() {
                    DeviceName = recModel.DeviceName,
                    ParentMessageKbn = recModel.ParentMessageKbn,
                    MessageKbn = MessageConst.MessageKbn.GetProgress,
                    UniqueJobIds = new List<string>() { id }
                });
            }
            return ret;
        }

        /// <summary>
        /// SendMessageModel生成（子機: 進捗情報取得用）
        /// </summary>
        /// <param name="devName"></param>
        /// <param name="parentKbn"></param>
        /// <param name="targetUniqueJobIds"></param>
        /// <returns></returns>
        public SendMessageModel CreateSendMsgModelGetProgress(string devName, MessageConst.MessageKbn parentKbn, List<string> targetUniqueJobIds) {
            // Unlike the overload above, all target ids go into a single message. The list passed
            // in is stored by reference, not copied, so later changes the caller makes to
            // targetUniqueJobIds show up in this message.
            return new SendMessageModel() {
                DeviceName = devName,
                ParentMessageKbn = parentKbn,
                MessageKbn = MessageConst.MessageKbn.GetProgress,
                UniqueJobIds = targetUniqueJobIds
            };
        }

        /// <summary>
        /// SendMessageModelよりGetInfo用Model生成
        /// その後xmlに変換し、GetJobInfoより、Subsutrinbの場合のみ
        /// xml文の後のcdata内のデータを抜き出す。
        /// </summary>
        /// <param name="sendModel"></param>
        /// <returns></returns>
        public string CreateDataTagGetProgress(SendMessageModel sendModel) {
            // UniqueJobs is given an empty list before filling. When the id list is not
            // IsNotEmpty, the serialized model still has an empty job list rather than a null one.
            var tagModel = new SendMsgProgressCnvModel();
            tagModel.UniqueJobs = new List<MsgTagJobModel>();
            if (sendModel.UniqueJobIds.IsNotEmpty()) {
                foreach (var id in sendModel.UniqueJobIds) {
                    // Only JobId is filled on each entry; for example, ids "A" and "B" give two
                    // MsgTagJobModel entries in that order.
                    tagModel.UniqueJobs.Add(new MsgTagJobModel() { JobId = id });
                }
            }
            // Uses the same two-step conversion as CreateDataTagCreateJob: the XML string is built
            // first, then passed through SubstringDataTag.
            var xml = this.xmlCls.CreateModelToXmlString(tagModel);
            xml = this.xmlCls.SubstringDataTag(xml);

            return xml;
        }

        /// <summary>
        /// 進捗情報取得結果取得処理（子機用）
        /// </summary>
        /// <param name="msgModel"></param>
        /// <returns></returns>
        public ReceiveMessageModel GetParamGetProgress(MessageModel msgModel) {
            var recModel = new ReceiveMessageModel();
            // The reply's Progress list may be absent, which the null check below allows for.
            var tagModel = this.xmlCls.GetXmlDataToModel<ReceiveMsgProgressCnvModel>(msgModel.Data);
            if (tagModel.Progress != null) {
                // Each progress entry's JobId is appended to UniqueJobIds in reply order, so
                // UniqueJobIds and Progresses line up index for index.
                foreach (var p in tagModel.Progress) {
                    recModel.UniqueJobIds.Add(p.JobId);
                }
            }
            // Progresses refers to the same list as the parsed model and is null when the reply
            // had no progress entries.
            recModel.Progresses = tagModel.Progress;
            recModel.Error = tagModel.Error;

            return recModel;
        }

        /// <summary>
        /// SendMessageModel生成（ジョブ情報取得用）
        /// </summary>
        /// <param name="mngModel"></param>
        /// <param name="paramKbn"></param>
        /// <returns></returns>
        public SendMessageModel CreateSendMsgModelGetJobInfo(ModelManagementModel mngModel, MessageConst.ParameterTypeKbn paramKbn) {
            // The filter fields depend on two keys: paramKbn picks the case block and the
            // acquisition mode picks which fields are filled. ParameterType, Acquisition and
            // ResFormat are always set. A paramKbn with no case here, such as ColorChart, leaves
            // only those three fields set.
            var tagModel = new SendMsgGetJobInfoModel();
            tagModel.ParameterType = paramKbn;
            tagModel.Acquisition = mngModel.MsgArgInfo.GetJobInfo.Acquisition;
            // ResFormat follows startInfo.UnitUi.MsgDataFormat here, in the colour chart builder
            // and in the variable template builder.
            tagModel.ResFormat = startInfo.UnitUi.MsgDataFormat;
            switch (paramKbn) {
                //ジョブ
                case MessageConst.ParameterTypeKbn.Job: {
                    // For Job, the all mode sends no filter, by_inkName filters by device name,
                    // and by_filename filters by the JobIds list rather than by file names.
                    // ColorReplace, VariableTemplate and MultipleMediaSizePrintList follow the
                    // same pattern.
                    switch (mngModel.MsgArgInfo.GetJobInfo.Acquisition) {
                        case MessageConst.AcquisitionKbn.all: {
                            break;
                        }
                        case MessageConst.AcquisitionKbn.by_inkName: {
                            tagModel.DeviceName = mngModel.DeviceRegisterInfo.DeviceName;
                            break;
                        }
                        case MessageConst.AcquisitionKbn.by_filename: {
                            tagModel.JobIds = mngModel.MsgArgInfo.GetJobInfo.JobIds;
                            break;
                        }
                    }
                    break;
                }
                //ユーザお気に入り
                case MessageConst.ParameterTypeKbn.PrintArea: {
                    // PrintArea, DeviceAdjust and Jig share one pattern: by_inkName sends the
                    // device name, and by_filename sends the device name together with FileNames.
                    switch (mngModel.MsgArgInfo.GetJobInfo.Acquisition) {
                        case MessageConst.AcquisitionKbn.all: {
                            break;
                        }
                        case MessageConst.AcquisitionKbn.by_inkName: {
                            tagModel.DeviceName = mngModel.DeviceRegisterInfo.DeviceName;
                            break;
                        }
                        case MessageConst.AcquisitionKbn.by_filename: {
                            tagModel.DeviceName = mngModel.DeviceRegisterInfo.DeviceName;
                            tagModel.FileNames = mngModel.MsgArgInfo.GetJobInfo.FileNames;
                            break;
                        }
                    }
                    break;
                }
                //工場テンプレート
                case MessageConst.ParameterTypeKbn.DeviceAdjust: {
                    switch (mngModel.MsgArgInfo.GetJobInfo.Acquisition) {
                        case MessageConst.AcquisitionKbn.all: {
                            break;
                        }
                        case MessageConst.AcquisitionKbn.by_inkName: {
                            tagModel.DeviceName = mngModel.DeviceRegisterInfo.DeviceName;
                            break;
                        }
                        case MessageConst.AcquisitionKbn.by_filename: {
                            tagModel.DeviceName = mngModel.DeviceRegisterInfo.DeviceName;
                            tagModel.FileNames = mngModel.MsgArgInfo.GetJobInfo.FileNames;
                            break;
                        }
                    }
                    break;
                }
                // カット原反範囲お気に入り
                case MessageConst.ParameterTypeKbn.Jig: {
                    switch (mngModel.MsgArgInfo.GetJobInfo.Acquisition) {
                        case MessageConst.AcquisitionKbn.all: {
                            break;
                        }
                        case MessageConst.AcquisitionKbn.by_inkName: {
                            tagModel.DeviceName = mngModel.DeviceRegisterInfo.DeviceName;
                            break;
                        }
                        case MessageConst.AcquisitionKbn.by_filename: {
                            tagModel.DeviceName = mngModel.DeviceRegisterInfo.DeviceName;
                            tagModel.FileNames = mngModel.MsgArgInfo.GetJobInfo.FileNames;
                            break;
                        }
                    }
                    break;
                }
                //プロファイル
                case MessageConst.ParameterTypeKbn.ColorAdjust: {
                    switch (mngModel.MsgArgInfo.GetJobInfo.Acquisition) {
                        case MessageConst.AcquisitionKbn.all: {
                            break;
                        }
                        case MessageConst.AcquisitionKbn.by_inkName: {
                            tagModel.DeviceName = mngModel.DeviceRegisterInfo.DeviceName;
                            // The ink set codes come only from the first ink set and that set's
                            // first special colour set. The registered device must therefore have
                            // at least one of each, or the indexing throws. The same requirement
                            // holds in ColorCollectionOrder, ColorCollection and the CS_Mcs branch
                            // of the colour chart builder.
                            tagModel.InkSetCode = mngModel.DeviceRegisterInfo.InkSets[0].SetCode;
                            tagModel.SpecialSetCode = mngModel.DeviceRegisterInfo.InkSets[0].SpecialColorSets[0].SetCode;
                            break;
                        }
                        case MessageConst.AcquisitionKbn.by_filename: {
                            tagModel.DeviceName = mngModel.DeviceRegisterInfo.DeviceName;
                            tagModel.InkSetCode = mngModel.DeviceRegisterInfo.InkSets[0].SetCode;
                            tagModel.SpecialSetCode = mngModel.DeviceRegisterInfo.InkSets[0].SpecialColorSets[0].SetCode;
                            // This combination of kind and mode is the only one that sends
                            // ProfileName, which it sends along with FileNames.
                            tagModel.ProfileName = mngModel.MsgArgInfo.GetJobInfo.ProfileName;
                            tagModel.FileNames = mngModel.MsgArgInfo.GetJobInfo.FileNames;
                            break;
                        }
                    }
                    break;
                }
                // テストパターンチャート
                case MessageConst.ParameterTypeKbn.ColorCollectionOrder: {
                    switch (mngModel.MsgArgInfo.GetJobInfo.Acquisition) {
                        // For ColorCollectionOrder, by_filename sends no filter at all, just like
                        // all; only by_inkName narrows the request.
                        case MessageConst.AcquisitionKbn.all:
                            break;
                        case MessageConst.AcquisitionKbn.by_filename:
                            break;
                        case MessageConst.AcquisitionKbn.by_inkName: {
                            tagModel.DeviceName = mngModel.DeviceRegisterInfo.DeviceName;
                            tagModel.InkSetCode = mngModel.DeviceRegisterInfo.InkSets[0].SetCode;
                            tagModel.SpecialSetCode = mngModel.DeviceRegisterInfo.InkSets[0].SpecialColorSets[0].SetCode;
                            break;
                        }
                    }
                    break;
                }
                //OptiScout CMYK Pattern
                case MessageConst.ParameterTypeKbn.ColorCollection: {
                    // ColorCollection is handled like ColorAdjust, except that by_filename sends
                    // no ProfileName.
                    switch (mngModel.MsgArgInfo.GetJobInfo.Acquisition) {
                        case MessageConst.AcquisitionKbn.all: {
                            break;
                        }
                        case MessageConst.AcquisitionKbn.by_inkName: {
                            tagModel.DeviceName = mngModel.DeviceRegisterInfo.DeviceName;
                            tagModel.InkSetCode = mngModel.DeviceRegisterInfo.InkSets[0].SetCode;
                            tagModel.SpecialSetCode = mngModel.DeviceRegisterInfo.InkSets[0].SpecialColorSets[0].SetCode;
                            break;
                        }
                        case MessageConst.AcquisitionKbn.by_filename: {
                            tagModel.DeviceName = mngModel.DeviceRegisterInfo.DeviceName;
                            tagModel.InkSetCode = mngModel.DeviceRegisterInfo.InkSets[0].SetCode;
                            tagModel.SpecialSetCode = mngModel.DeviceRegisterInfo.InkSets[0].SpecialColorSets[0].SetCode;
                            tagModel.FileNames = mngModel.MsgArgInfo.GetJobInfo.FileNames;
                            break;
                        }
                    }
                    break;
                }
                //印色履歴情報 取得タイミングによって、装置名有無で外部呼び出し状況を分けるので分不岐無し
                case MessageConst.ParameterTypeKbn.ColorCollectionAdjust: {
                    switch (mngModel.MsgArgInfo.GetJobInfo.Acquisition) {
                        case MessageConst.AcquisitionKbn.all: {
                            break;
                        }
                        case MessageConst.AcquisitionKbn.by_inkName: {
                            // DeviceName and InkSetCode are set to empty strings here instead of
                            // to the registered device's values. SpecialSetCode is not set in this
                            // kind at all.
                            tagModel.DeviceName = "";
                            tagModel.InkSetCode = "";
                            break;
                        }
                        case MessageConst.AcquisitionKbn.by_filename: {
                            tagModel.DeviceName = "";
                            tagModel.InkSetCode = "";
                            tagModel.FileNames = mngModel.MsgArgInfo.GetJobInfo.FileNames;
                            break;
                        }
                    }
                    break;
                }
                //ジョブメモリ
                case MessageConst.ParameterTypeKbn.ColorReplace: {
                    switch (mngModel.MsgArgInfo.GetJobInfo.Acquisition) {
                        case MessageConst.AcquisitionKbn.all: {
                            break;
                        }
                        case MessageConst.AcquisitionKbn.by_inkName: {
                            tagModel.DeviceName = mngModel.DeviceRegisterInfo.DeviceName;
                            break;
                        }
                        case MessageConst.AcquisitionKbn.by_filename: {
                            tagModel.JobIds = mngModel.MsgArgInfo.GetJobInfo.JobIds;
                            break;
                        }
                    }
                    break;
                }
                case MessageConst.ParameterTypeKbn.VariableTemplate: {
                    switch (mngModel.MsgArgInfo.GetJobInfo.Acquisition) {
                        case MessageConst.AcquisitionKbn.all: {
                            break;
                        }
                        case MessageConst.AcquisitionKbn.by_inkName: {
                            tagModel.DeviceName = mngModel.DeviceRegisterInfo.DeviceName;
                            break;
                        }
                        case MessageConst.AcquisitionKbn.by_filename: {
                            tagModel.JobIds = mngModel.MsgArgInfo.GetJobInfo.JobIds;
                            break;
                        }
                    }
                    break;
                }
                //印刷ファイル
                case MessageConst.ParameterTypeKbn.ColorMatching: {
                    switch (mngModel.MsgArgInfo.GetJobInfo.Acquisition) {
                        // ColorMatching is the only kind that sets DeviceName in the all mode.
                        case MessageConst.AcquisitionKbn.all: {
                            // Not sent for all, but the reader keeps this device's colour matchings.
                            tagModel.DeviceName = mngModel.DeviceRegisterInfo.DeviceName;
                            break;
                        }
                        case MessageConst.AcquisitionKbn.by_inkName: {
                            tagModel.DeviceName = mngModel.DeviceRegisterInfo.DeviceName;
                            break;
                        }
                        case MessageConst.AcquisitionKbn.by_filename: {
                            tagModel.DeviceName = mngModel.DeviceRegisterInfo.DeviceName;
                            tagModel.FileNames = mngModel.MsgArgInfo.GetJobInfo.FileNames;
                            break;
                        }
                    }
                    break;
                }
                //補正表
                case MessageConst.ParameterTypeKbn.CalibrationList: {
                    switch (mngModel.MsgArgInfo.GetJobInfo.Acquisition) {
                        case MessageConst.AcquisitionKbn.all: {
                            break;
                        }
                        case MessageConst.AcquisitionKbn.by_inkName: {
                            tagModel.DeviceName = mngModel.DeviceRegisterInfo.DeviceName;
                            break;
                        }
                        case MessageConst.AcquisitionKbn.by_filename: {
                            tagModel.DeviceName = mngModel.DeviceRegisterInfo.DeviceName;
                            // CalibrationList filters by ProfileNames rather than by FileNames.
                            tagModel.ProfileNames = mngModel.MsgArgInfo.GetJobInfo.ProfileNames;
                            break;
                        }
                    }
                    break;
                }
                //OptiScout All Pattern
                case MessageConst.ParameterTypeKbn.OptiScoutCutCondition: {
                    switch (mngModel.MsgArgInfo.GetJobInfo.Acquisition) {
                        case MessageConst.AcquisitionKbn.all: {
                            break;
                        }
                        // For OptiScoutCutCondition, by_inkName sends nothing beyond the base
                        // fields; only by_filename adds the device name and file names.
                        case MessageConst.AcquisitionKbn.by_inkName: {
                            break;
                        }
                        case MessageConst.AcquisitionKbn.by_filename: {
                            tagModel.DeviceName = mngModel.DeviceRegisterInfo.DeviceName;
                            tagModel.FileNames = mngModel.MsgArgInfo.GetJobInfo.FileNames;
                            break;
                        }
                    }
                    break;
                }
                //刃具
                case MessageConst.ParameterTypeKbn.MultipleMediaSizePrintList: {
                    switch (mngModel.MsgArgInfo.GetJobInfo.Acquisition) {
                        case MessageConst.AcquisitionKbn.all: {
                            break;
                        }
                        case MessageConst.AcquisitionKbn.by_inkName: {
                            tagModel.DeviceName = mngModel.DeviceRegisterInfo.DeviceName;
                            break;
                        }
                        case MessageConst.AcquisitionKbn.by_filename: {
                            tagModel.JobIds = mngModel.MsgArgInfo.GetJobInfo.JobIds;
                            break;
                        }
                    }
                    break;
                }
            }
            // The envelope's DeviceName is always the registered device's name, even when the tag
            // model carries none, as in the all mode of most kinds. Both the parent and the child
            // message kind are GetJobInfo.
            var sendModel = new SendMessageModel() {
                DeviceName = mngModel.DeviceRegisterInfo.DeviceName,
                ParentMessageKbn = MessageConst.MessageKbn.GetJobInfo,
                MessageKbn = MessageConst.MessageKbn.GetJobInfo,
                GetJobInfo = tagModel
            };
            return sendModel;
        }

        /// <summary>
        /// SendMessageModel生成（カラーチャート画面のジョブ情報取得用）
        /// </summary>
        /// <param name="argInfo"></param>
        /// <param name="mngModel"></param>
        /// <returns></returns>
        public SendMessageModel CreateSendMsgModelGetJobInfoForColorChart(MsgArgGetJobInfo argInfo, ModelManagementModel mngModel = null) {
            // argInfo supplies the acquisition mode, colour space and file names. mngModel is read
            // only for the CS_Mcs colour space, so it may be left null for any other colour space.
            // For CS_Mcs it must be given, or the dereference throws.
            var tagModel = new SendMsgGetJobInfoModel();
            tagModel.ParameterType = MessageConst.ParameterTypeKbn.ColorChart;
            tagModel.Acquisition = argInfo.Acquisition;
            tagModel.ColorSpace = argInfo.ColorSpace;
            // FileNames is copied for every acquisition mode, unlike in the switch-based builders.
            tagModel.FileNames = argInfo.FileNames;
            tagModel.ResFormat = startInfo.UnitUi.MsgDataFormat;
            //分光色の場合、分光IF専用パラメータが必要
            if (tagModel.ColorSpace == ColorSpaceKbn.CS_Mcs) {
                tagModel.DeviceName = mngModel.DeviceRegisterInfo.DeviceName;
                tagModel.InkSetCode = mngModel.DeviceRegisterInfo.InkSets[0].SetCode;
                tagModel.SpecialSetCode = mngModel.DeviceRegisterInfo.InkSets[0].SpecialColorSets[0].SetCode;
            }

            // The envelope takes its DeviceName from tagModel, so it carries the device name only
            // in the CS_Mcs case. In any other case it holds whatever value the new tag model
            // starts with.
            var sendModel = new SendMessageModel() {
                DeviceName = tagModel.DeviceName,
                ParentMessageKbn = MessageConst.MessageKbn.GetJobInfo,
                MessageKbn = MessageConst.MessageKbn.GetJobInfo,
                GetJobInfo = tagModel
            };
            return sendModel;
        }

        /// <summary>
        /// バリアブルテンプレート取得情報でのメッセージ生成
        /// </summary>
        /// <returns></returns>
        public SendMessageModel CreateSendMsgModelGetJobInfoForVariableTemplate(MsgArgGetJobInfo argInfo, ModelManagementModel mngModel = null) {
            // Variable template requests set no device name on either the tag model or the
            // envelope, and mngModel is never read.
            var tagModel = new SendMsgGetJobInfoModel();
            // Variable templates are requested under the VariableTemplate parameter type, with
            // VariableTemplateType telling them apart.
            tagModel.ParameterType = MessageConst.ParameterTypeKbn.VariableTemplate;
            tagModel.Acquisition = argInfo.Acquisition;
            tagModel.VariableTemplateType = argInfo.VariableTemplateType;
            tagModel.ResFormat = startInfo.UnitUi.MsgDataFormat;
            // Only by_filename adds FileNames; any other acquisition mode leaves the request with
            // just the base fields.
            switch (tagModel.Acquisition) {
                case MessageConst.AcquisitionKbn.all: {
                    break;
                }
                case MessageConst.AcquisitionKbn.by_filename: {
                    tagModel.FileNames = argInfo.FileNames;
                    break;
                }
            }

            var sendModel = new SendMessageModel() {
                ParentMessageKbn = MessageConst.MessageKbn.GetJobInfo,
                MessageKbn = MessageConst.MessageKbn.GetJobInfo,
                GetJobInfo = tagModel
            };
            return sendModel;
        }

        /// <summary>
        /// On-state：全情報 取得用送信情報生成
        /// </summary>
        /// <returns></returns>
        public SendMessageModel CreateSendMsgGetJobInfoForOptiScoutAll() {
            // Takes no arguments, because every field is fixed: the request asks for all
            // OptiScoutCutCondition data.
            var tagModel = new SendMsgGetJobInfoModel();
            tagModel.ParameterType = MessageConst.ParameterTypeKbn.OptiScoutCutCondition;
            tagModel.Acquisition = MessageConst.AcquisitionKbn.all;
            //全情報 でのDataFormatはkbn:1固定
            tagModel.ResFormat = MessageConst.MessageDataFormatKbn.Cdata;

            // ResFormat was fixed above instead of following startInfo, and neither the tag model
            // nor this envelope sets a DeviceName.
            var sendModel = new SendMessageModel() {
                ParentMessageKbn = MessageConst.MessageKbn.GetJobInfo,
                MessageKbn = MessageConst.MessageKbn.GetJobInfo,
                GetJobInfo = tagModel
            };
            return sendModel;
        }
    }
}
