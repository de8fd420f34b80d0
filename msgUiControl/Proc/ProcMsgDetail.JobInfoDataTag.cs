/*
 * Builds the data tag text of a get-job-info send message from the GetJobInfo part of a
 * SendMessageModel. The method picks one conversion model per ParameterType and copies the
 * acquisition, response format and parameter type ids into it. Depending on Acquisition, it then
 * adds a device name, ink and special codes, or a list built from file names, job ids or profile
 * names. The shared xmlCls field turns the filled model into an XML string, and
 * xmlCls.SubstringDataTag cuts that string down to the data tag part that is returned. The method
 * only reads its argument and assigns nothing but locals.
 */
using System.Collections.Generic;
using cmnUiBases.Const;
using cmnUiBases.MsgModel;
using cmnDataClassBases.Cls;
using cmnDataClassBases.Extension;

namespace msgUiControl.Proc
{
    /// <summary>
    /// sendデータタグのテキストデータ
    /// </summary>
    public partial class ProcMsgDetail
    {
        #region 作成

        /// <summary>
        /// get-job-infoメッセージのデータタグの作成処理
        /// </summary>
        /// <param name="sendModel"></param>
        /// <returns></returns>
        public string CreateDataTagGetJobInfo(SendMessageModel sendModel)
        {
            // Everything comes from sendModel.GetJobInfo, so a null sendModel or a null GetJobInfo
            // throws NullReferenceException at the first member access below.
            SendMsgGetJobInfoModel data = sendModel.GetJobInfo;
            // message stays empty when ParameterType matches none of the outer cases, and that
            // empty string is what reaches SubstringDataTag at the end.
            string message = string.Empty;

            // パラメータータイプ厳守
            switch (data.ParameterType)
            {
                // 出力設定一覧取得
                case MessageConst.ParameterTypeKbn.Job:
                    {
                        // Each case keeps the same order: create a fresh model, copy Acquisition,
                        // ResFormat and ParameterType as ids, then let the inner switch add the
                        // fields that depend on Acquisition. Because these header fields are set
                        // before the inner switch, they are present for every Acquisition value,
                        // including all and unlisted ones.
                        SendMsgGetJobInfoCnvModel cnvData = new SendMsgGetJobInfoCnvModel();
                        cnvData.Acquisition = data.Acquisition.GetKbnId();
                        cnvData.ParameterType.ResFormat = data.ResFormat.GetKbnId();

                        // パラメータータイプ
                        cnvData.ParameterType.Value = data.ParameterType.GetKbnId();

                        // 指定方にて分岐
                        switch (data.Acquisition)
                        {
                            // デバイス名
                            case MessageConst.AcquisitionKbn.by_inkName:
                                // With by_inkName the Job request carries the device name and no
                                // job list.
                                cnvData.DeviceName = data.DeviceName;
                                break;
                            // ジョブIDリスト
                            case MessageConst.AcquisitionKbn.by_filename:
                                // For Job, by_filename is filled from data.JobIds, not
                                // data.FileNames, and no device name is sent on this path.
                                // Example: JobIds of "A" and "B" give a Jobs list of two
                                // MsgTagJobModel entries with JobId "A" then "B"; order and
                                // duplicates are kept as given.
                                List<MsgTagJobModel> jobs = new List<MsgTagJobModel>();
                                foreach (string jobId in data.JobIds)
                                {
                                    MsgTagJobModel job = new MsgTagJobModel()
                                    {
                                        JobId = jobId,
                                    };
                                    jobs.Add(job);
                                }
                                // An empty JobIds still assigns an empty list to Jobs; a null
                                // JobIds throws in the foreach before this assignment is reached.
                                cnvData.Jobs = jobs;
                                break;

                            // 判定なし（省略可能の場合）
                            case MessageConst.AcquisitionKbn.all:
                            // all and any unlisted acquisition add no filter. Only
                            // Acquisition and ParameterType go out.
                            default:
                                break;
                        }

                        // ジョブ情報_get-job-info送信メッセージ
                        message = xmlCls.CreateModelToXmlString<SendMsgGetJobInfoCnvModel>(cnvData, false);
                        // Each case ends with a break that leads to the single SubstringDataTag
                        // call after the outer switch, so every branch's XML is trimmed the same
                        // way.
                        break;
                    }
                // 印刷エリア一覧取得
                case MessageConst.ParameterTypeKbn.PrintArea:
                    {
                        // PrintArea uses its own model type but fills the same three header fields
                        // as Job.
                        SendMsgGetPrintAreaCnvModel cnvData = new SendMsgGetPrintAreaCnvModel();
                        cnvData.Acquisition = data.Acquisition.GetKbnId();
                        cnvData.ParameterType.ResFormat = data.ResFormat.GetKbnId();

                        // パラメータータイプ
                        cnvData.ParameterType.Value = data.ParameterType.GetKbnId();

                        // 指定方にて分岐
                        switch (data.Acquisition)
                        {
                            // デバイス名
                            case MessageConst.AcquisitionKbn.by_inkName:
                                cnvData.DeviceName = data.DeviceName;
                                break;

                            // ファイルリスト
                            case MessageConst.AcquisitionKbn.by_filename:
                                List<MsgTagPrintAreaModel> printAreas = new List<MsgTagPrintAreaModel>();
                                // Unlike Job, the by_filename path here sends the device name
                                // together with the list, and the list is built from FileNames.
                                cnvData.DeviceName = data.DeviceName;

                                // One MsgTagPrintAreaModel is created per file name, in FileNames
                                // order; three names give three PrintAreas entries.
                                foreach (string fileName in data.FileNames)
                                {
                                    MsgTagPrintAreaModel printArea = new MsgTagPrintAreaModel()
                                    {
                                        FileName = fileName,
                                    };
                                    printAreas.Add(printArea);
                                }
                                // An empty FileNames still assigns an empty list; a null FileNames
                                // throws in the foreach before this line.
                                cnvData.PrintAreas = printAreas;
                                break;

                            // 判定なし（省略可能の場合）
                            case MessageConst.AcquisitionKbn.all:
                            default:
                                break;
                        }

                        // ジョブ情報_get-job-info送信メッセージ
                        message = xmlCls.CreateModelToXmlString<SendMsgGetPrintAreaCnvModel>(cnvData, false);
                        break;
                    }
                // 機補正ファイル一覧取得
                case MessageConst.ParameterTypeKbn.DeviceAdjust:
                    {
                        // DeviceAdjust mirrors PrintArea: device name for by_inkName, device name
                        // plus one entry per file name for by_filename, and nothing beyond the
                        // header fields otherwise.
                        SendMsgGetDeviceAdjustCnvModel cnvData = new SendMsgGetDeviceAdjustCnvModel();
                        cnvData.Acquisition = data.Acquisition.GetKbnId();
                        cnvData.ParameterType.ResFormat = data.ResFormat.GetKbnId();

                        // パラメータータイプ
                        cnvData.ParameterType.Value = data.ParameterType.GetKbnId();

                        // 指定方にて分岐
                        switch (data.Acquisition)
                        {
                            // デバイス名
                            case MessageConst.AcquisitionKbn.by_inkName:
                                cnvData.DeviceName = data.DeviceName;
                                break;

                            // ファイルリスト
                            case MessageConst.AcquisitionKbn.by_filename:
                                List<MsgTagDeviceAdjustModel> deviceAdjust = new List<MsgTagDeviceAdjustModel>();
                                cnvData.DeviceName = data.DeviceName;

                                // Each file name becomes one MsgTagDeviceAdjustModel, stored below
                                // in DeviceAdjusts.
                                foreach (string fileName in data.FileNames)
                                {
                                    MsgTagDeviceAdjustModel deviceAdj = new MsgTagDeviceAdjustModel()
                                    {
                                        FileName = fileName,
                                    };
                                    deviceAdjust.Add(deviceAdj);
                                }
                                cnvData.DeviceAdjusts = deviceAdjust;
                                break;

                            // 判定なし（省略可能の場合）
                            case MessageConst.AcquisitionKbn.all:
                            default:
                                break;
                        }

                        // ジョブ情報_get-job-info送信メッセージ
                        message = xmlCls.CreateModelToXmlString<SendMsgGetDeviceAdjustCnvModel>(cnvData, false);
                        break;
                    }
                // Jig情報一覧取得
                case MessageConst.ParameterTypeKbn.Jig:
                    {
                        // Jig has the same shape as PrintArea and DeviceAdjust, with its list
                        // stored in Jigs.
                        SendMsgGetJigCnvModel cnvData = new SendMsgGetJigCnvModel();
                        cnvData.Acquisition = data.Acquisition.GetKbnId();
                        cnvData.ParameterType.ResFormat = data.ResFormat.GetKbnId();

                        // パラメータータイプ
                        cnvData.ParameterType.Value = data.ParameterType.GetKbnId();

                        // 指定方にて分岐
                        switch (data.Acquisition)
                        {
                            // デバイス名
                            case MessageConst.AcquisitionKbn.by_inkName:
                                cnvData.DeviceName = data.DeviceName;
                                break;

                            // ファイルリスト
                            case MessageConst.AcquisitionKbn.by_filename:
                                List<MsgTagJigModel> jig = new List<MsgTagJigModel>();
                                // The device name goes out together with the file list, as in the
                                // other file-based list types.
                                cnvData.DeviceName = data.DeviceName;

                                // Two file names give two Jigs entries, each carrying only its
                                // FileName.
                                foreach (string fileName in data.FileNames)
                                {
                                    MsgTagJigModel sJig = new MsgTagJigModel()
                                    {
                                        FileName = fileName,
                                    };
                                    jig.Add(sJig);
                                }
                                cnvData.Jigs = jig;
                                break;

                            // 判定なし（省略可能の場合）
                            case MessageConst.AcquisitionKbn.all:
                            default:
                                break;
                        }

                        // ジョブ情報_get-job-info送信メッセージ
                        message = xmlCls.CreateModelToXmlString<SendMsgGetJigCnvModel>(cnvData, false);
                        break;
                    }
                // カラー合わせ処理一覧取得
                case MessageConst.ParameterTypeKbn.ColorAdjust:
                    {
                        // ColorAdjust is the first case whose filters also carry InkSetCode and
                        // SpecialSetCode beside the device name.
                        SendMsgGetColorAdjustCnvModel cnvData = new SendMsgGetColorAdjustCnvModel();
                        cnvData.Acquisition = data.Acquisition.GetKbnId();
                        cnvData.ParameterType.ResFormat = data.ResFormat.GetKbnId();

                        // パラメータータイプ
                        cnvData.ParameterType.Value = data.ParameterType.GetKbnId();

                        // 指定方にて分岐
                        switch (data.Acquisition)
                        {
                            // デバイス名
                            case MessageConst.AcquisitionKbn.by_inkName:
                                // by_inkName sends the device name, ink set code and special set
                                // code together, with no file list.
                                cnvData.DeviceName = data.DeviceName;
                                cnvData.InkSetCode = data.InkSetCode;
                                cnvData.SpecialSetCode = data.SpecialSetCode;
                                break;

                            // ファイル名
                            case MessageConst.AcquisitionKbn.by_filename:
                                cnvData.DeviceName = data.DeviceName;
                                cnvData.InkSetCode = data.InkSetCode;
                                cnvData.SpecialSetCode = data.SpecialSetCode;
                                // ProfileName is copied only on the by_filename path; by_inkName
                                // leaves it unset.
                                cnvData.ProfileName = data.ProfileName;

                                List<MsgTagColorAdjustModel> colorAdjusts = new List<MsgTagColorAdjustModel>();

                                // Example: FileNames of "x" and "y" give two ColorAdjusts entries,
                                // sent together with the device, code and profile fields set just
                                // above.
                                foreach (string fileName in data.FileNames)
                                {
                                    MsgTagColorAdjustModel colorAdjust = new MsgTagColorAdjustModel()
                                    {
                                        FileName = fileName,
                                    };
                                    colorAdjusts.Add(colorAdjust);
                                }
                                cnvData.ColorAdjusts = colorAdjusts;
                                break;

                            // 判定なし（省略可能の場合）
                            case MessageConst.AcquisitionKbn.all:
                            default:
                                break;
                        }

                        // ジョブ情報_get-job-info送信メッセージ
                        message = xmlCls.CreateModelToXmlString<SendMsgGetColorAdjustCnvModel>(cnvData, false);
                        break;
                    }
                // カラーコレクション順序取得
                case MessageConst.ParameterTypeKbn.ColorCollectionOrder:
                    {
                        // ColorCollectionOrder has no by_filename case, so a by_filename request
                        // reaches default and sends only the header fields.
                        SendMsgGetColorCollectionOrderCnvModel cnvData = new SendMsgGetColorCollectionOrderCnvModel();
                        cnvData.Acquisition = data.Acquisition.GetKbnId();
                        cnvData.ParameterType.ResFormat = data.ResFormat.GetKbnId();

                        // パラメータータイプ
                        cnvData.ParameterType.Value = data.ParameterType.GetKbnId();

                        // 指定方にて分岐
                        switch (data.Acquisition)
                        {
                            // デバイス名
                            case MessageConst.AcquisitionKbn.by_inkName:
                                // by_inkName is the only acquisition here that adds anything:
                                // device name, ink set code and special set code.
                                cnvData.DeviceName = data.DeviceName;
                                cnvData.InkSetCode = data.InkSetCode;
                                cnvData.SpecialSetCode = data.SpecialSetCode;
                                break;

                            // 空送信
                            case MessageConst.AcquisitionKbn.all:
                                // all has its own case here but, like default, adds nothing beyond
                                // the header fields.
                                break;

                            // 判定なし（省略可能の場合）
                            default:
                                // by_filename also lands here for this parameter type, since it
                                // has no case of its own.
                                break;
                        }
                        // ジョブ情報_get-job-info送信メッセージ
                        message = xmlCls.CreateModelToXmlString<SendMsgGetColorCollectionOrderCnvModel>(cnvData, false);
                        break;
                    }
                // カラーコレクション一覧取得
                case MessageConst.ParameterTypeKbn.ColorCollection:
                    {
                        // ColorCollection sends the device name, ink set code and special set code
                        // for both by_inkName and by_filename; only by_filename adds the file
                        // list.
                        SendMsgGetColorCollectionCnvModel cnvData = new SendMsgGetColorCollectionCnvModel();
                        cnvData.Acquisition = data.Acquisition.GetKbnId();
                        cnvData.ParameterType.ResFormat = data.ResFormat.GetKbnId();

                        // パラメータータイプ
                        cnvData.ParameterType.Value = data.ParameterType.GetKbnId();

                        // 指定方にて分岐
                        switch (data.Acquisition)
                        {
                            // デバイス名
                            case MessageConst.AcquisitionKbn.by_inkName:
                                cnvData.DeviceName = data.DeviceName;
                                cnvData.InkSetCode = data.InkSetCode;
                                cnvData.SpecialSetCode = data.SpecialSetCode;
                                break;

                            // ファイル名
                            case MessageConst.AcquisitionKbn.by_filename:
                                // The same three filter fields as by_inkName are copied before the
                                // list is built, so a file-name request is also narrowed by device
                                // and codes.
                                cnvData.DeviceName = data.DeviceName;
                                cnvData.InkSetCode = data.InkSetCode;
                                cnvData.SpecialSetCode = data.SpecialSetCode;

                                List<MsgTagColorCollectionModel> colorCollections = new List<MsgTagColorCollectionModel>();

                                // One MsgTagColorCollectionModel per file name, in order, stored
                                // in ColorCollections.
                                foreach (string fileName in data.FileNames)
                                {
                                    MsgTagColorCollectionModel colorCollection = new MsgTagColorCollectionModel()
                                    {
                                        FileName = fileName,
                                    };
                                    colorCollections.Add(colorCollection);
                                }
                                cnvData.ColorCollections = colorCollections;
                                break;

                            // 判定なし（省略可能の場合）
                            case MessageConst.AcquisitionKbn.all:
                            default:
                                break;
                        }

                        // ジョブ情報_get-job-info送信メッセージ
                        message = xmlCls.CreateModelToXmlString<SendMsgGetColorCollectionCnvModel>(cnvData, false);
                        break;
                    }
                // カラーコレクション一覧取得
                case MessageConst.ParameterTypeKbn.ColorCollectionAdjust:
                    {
                        // ColorCollectionAdjust reuses SendMsgGetColorCollectionCnvModel. A few
                        // lines down it writes the id of ColorCollection as the parameter type
                        // value instead of its own, so its XML carries the ColorCollection
                        // parameter type.
                        SendMsgGetColorCollectionCnvModel cnvData = new SendMsgGetColorCollectionCnvModel();
                        cnvData.Acquisition = data.Acquisition.GetKbnId();
                        cnvData.ParameterType.ResFormat = data.ResFormat.GetKbnId();

                        // パラメータータイプ
                        cnvData.ParameterType.Value = MessageConst.ParameterTypeKbn.ColorCollection.GetKbnId();

                        // 指定方にて分岐
                        switch (data.Acquisition)
                        {
                            // デバイス名
                            case MessageConst.AcquisitionKbn.by_inkName:
                                // Here the device name and ink set code are set to empty strings
                                // and SpecialSetCode to 0 instead of being copied from data, so
                                // data's device and code values never go out on this path.
                                cnvData.DeviceName = string.Empty;
                                cnvData.InkSetCode = string.Empty;
                                cnvData.SpecialSetCode = 0;
                                break;

                            // ファイル名
                            case MessageConst.AcquisitionKbn.by_filename:
                                // The file-name path blanks the same three fields; only the file
                                // list is taken from data.
                                cnvData.DeviceName = string.Empty;
                                cnvData.InkSetCode = string.Empty;
                                cnvData.SpecialSetCode = 0;

                                List<MsgTagColorCollectionModel> colorCollections = new List<MsgTagColorCollectionModel>();

                                // The entries are built from FileNames exactly as in the
                                // ColorCollection case.
                                foreach (string fileName in data.FileNames)
                                {
                                    MsgTagColorCollectionModel colorCollection = new MsgTagColorCollectionModel()
                                    {
                                        FileName = fileName,
                                    };
                                    colorCollections.Add(colorCollection);
                                }
                                cnvData.ColorCollections = colorCollections;
                                break;

                            // 判定なし（省略可能の場合）
                            case MessageConst.AcquisitionKbn.all:
                            default:
                                break;
                        }

                        // ジョブ情報_get-job-info送信メッセージ
                        message = xmlCls.CreateModelToXmlString<SendMsgGetColorCollectionCnvModel>(cnvData, false);
                        break;
                    }
                // 色置換処理一覧取得 
                case MessageConst.ParameterTypeKbn.ColorReplace:
                    {
                        // ColorReplace uses the device name for by_inkName and, like Job, a job id
                        // list for by_filename.
                        SendMsgGetColorReplaceCnvModel cnvData = new SendMsgGetColorReplaceCnvModel();
                        cnvData.Acquisition = data.Acquisition.GetKbnId();
                        cnvData.ParameterType.ResFormat = data.ResFormat.GetKbnId();

                        // パラメータータイプ
                        cnvData.ParameterType.Value = data.ParameterType.GetKbnId();

                        // 指定方にて分岐
                        switch (data.Acquisition)
                        {
                            // デバイス名
                            case MessageConst.AcquisitionKbn.by_inkName:
                                cnvData.DeviceName = data.DeviceName;
                                break;

                            // ジョブID
                            case MessageConst.AcquisitionKbn.by_filename:
                                // This list is built from JobIds, not FileNames, and no device
                                // name is added on this path.
                                List<MsgTagColorReplaceModel> colorReplaces = new List<MsgTagColorReplaceModel>();

                                foreach (string jobId in data.JobIds)
                                {
                                    MsgTagColorReplaceModel colorReplace =new MsgTagColorReplaceModel()
                                    {
                                        JobId = jobId,
                                    };
                                    colorReplaces.Add(colorReplace);
                                }
                                // An empty JobIds gives an empty ColorReplaces list rather than
                                // leaving it unset.
                                cnvData.ColorReplaces = colorReplaces;
                                break;

                            // 判定なし（省略可能の場合）
                            case MessageConst.AcquisitionKbn.all:
                            default:
                                break;
                        }

                        // ジョブ情報_get-job-info送信メッセージ
                        message = xmlCls.CreateModelToXmlString<SendMsgGetColorReplaceCnvModel>(cnvData, false);
                        break;
                    }
                    // 変動データ印刷テンプレートorデータ情報一覧取得
                case MessageConst.ParameterTypeKbn.VariableTemplate:
                    {
                        // 変動データ印刷テンプレート一覧取得
                        SendMsgGetVariableTemplategCnvModel cnvData = new SendMsgGetVariableTemplategCnvModel();
                        // 変動データ印刷データ情報一覧取得
                        SendMsgGetVariableDataPrintingCnvModel sendvData = new SendMsgGetVariableDataPrintingCnvModel();

                        // 変動データ印刷テンプレート
                        if (!data.VariableTemplateType.Equals(MessageConst.VariableKbn.VariableDataPrinting))
                        {
                            // Two models are created above, but only one receives the header
                            // fields. The template model gets them unless VariableTemplateType
                            // equals VariableDataPrinting; in that case the data-printing model
                            // gets them.
                            cnvData.Acquisition = data.Acquisition.GetKbnId();
                            cnvData.ParameterType.ResFormat = data.ResFormat.GetKbnId();

                            // パラメータータイプ
                            cnvData.ParameterType.Value = data.ParameterType.GetKbnId();

                            // VariableTemplateType is assigned only on this branch, and the
                            // by_filename test further down reads it.
                            cnvData.VariableTemplateType = data.VariableTemplateType.GetKbnId();
                        }
                        else
                        {
                            // On the data-printing path the same header fields go to sendvData,
                            // and no template type is set on either model.
                            sendvData.Acquisition = data.Acquisition.GetKbnId();
                            sendvData.ParameterType.ResFormat = data.ResFormat.GetKbnId();

                            // パラメータータイプ
                            sendvData.ParameterType.Value = data.ParameterType.GetKbnId();
                        }

                        // 指定方にて分岐
                        switch (data.Acquisition)
                        {
                            // デバイス名
                            case MessageConst.AcquisitionKbn.by_inkName:
                                // The device name is written to sendvData only, so it appears in
                                // the output only when sendvData is the model serialized below.
                                sendvData.DeviceName = data.DeviceName;
                                break;

                            case MessageConst.AcquisitionKbn.by_filename:
                                // The list is chosen by whether cnvData.VariableTemplateType holds
                                // a value, and that value is assigned only in the template branch
                                // above. With a value, FileNames become TemplateName entries on
                                // cnvData; otherwise JobIds become JobId entries on sendvData.
                                if (cnvData.VariableTemplateType.IsNotEmpty())
                                {
                                    List<MsgTagVariableTemplateModel> variableTemplates = new List<MsgTagVariableTemplateModel>();

                                    // Example: FileNames of "t1" and "t2" give two
                                    // VariableTemplates entries with TemplateName "t1" and "t2".
                                    foreach (string fileName in data.FileNames)
                                    {
                                        MsgTagVariableTemplateModel variableTemplate = new MsgTagVariableTemplateModel()
                                        {
                                            TemplateName = fileName,
                                        };
                                        variableTemplates.Add(variableTemplate);
                                    }
                                    cnvData.VariableTemplates = variableTemplates;
                                }
                                else
                                {
                                    // Data-printing entries carry job ids, so this path reads
                                    // JobIds rather than FileNames.
                                    List<MsgTagVariableDataPrintingModell> variableDataPrintings = new List<MsgTagVariableDataPrintingModell>();

                                    foreach (string jobId in data.JobIds)
                                    {
                                        MsgTagVariableDataPrintingModell variableDataPrinting = new MsgTagVariableDataPrintingModell()
                                        {
                                            JobId = jobId,
                                        };
                                        variableDataPrintings.Add(variableDataPrinting);
                                    }
                                    sendvData.VariableDataPrintings = variableDataPrintings;
                                }
                                break;

                            // 判定なし（省略可能の場合）
                            case MessageConst.AcquisitionKbn.all:
                            default:
                                break;
                        }

                        // 変動データ印刷テンプレート
                        if (!data.VariableTemplateType.Equals(MessageConst.VariableKbn.VariableDataPrinting))
                        {
                            // ジョブ情報_get-job-info送信メッセージ
                            message = xmlCls.CreateModelToXmlString<SendMsgGetVariableTemplategCnvModel>(cnvData, false);
                        }
                        else
                        // 変動データ印刷データ情報一覧取得
                        {
                            // ジョブ情報_get-job-info送信メッセージ
                            message = xmlCls.CreateModelToXmlString<SendMsgGetVariableDataPrintingCnvModel>(sendvData, false);
                        }
                        // Only one of the two models was serialized above, chosen by the same
                        // VariableTemplateType test as the header fields. The other model is
                        // dropped when the case ends.
                        break;
                    }
                // カラーマッチング一覧
                case MessageConst.ParameterTypeKbn.ColorMatching:
                    {
                        // ColorMatching has the PrintArea shape, storing its list in
                        // ColorMatchings.
                        SendMsgGetColorMatchingCnvModel cnvData = new SendMsgGetColorMatchingCnvModel();
                        cnvData.Acquisition = data.Acquisition.GetKbnId();
                        cnvData.ParameterType.ResFormat = data.ResFormat.GetKbnId();

                        // パラメータータイプ
                        cnvData.ParameterType.Value = data.ParameterType.GetKbnId();

                        // 指定方にて分岐
                        switch (data.Acquisition)
                        {
                            // デバイス名
                            case MessageConst.AcquisitionKbn.by_inkName:
                                cnvData.DeviceName = data.DeviceName;
                                break;

                            case MessageConst.AcquisitionKbn.by_filename:
                                List<MsgTagColorMatchingModel> colorOrders = new List<MsgTagColorMatchingModel>();
                                // The device name goes out with the file list on this path too.
                                cnvData.DeviceName = data.DeviceName;

                                // Each file name becomes one MsgTagColorMatchingModel, in order.
                                foreach (string fileName in data.FileNames)
                                {
                                    MsgTagColorMatchingModel colorOrder = new MsgTagColorMatchingModel()
                                    {
                                        FileName = fileName,
                                    };
                                    colorOrders.Add(colorOrder);
                                }
                                cnvData.ColorMatchings = colorOrders;
                                break;

                            // 判定なし（省略可能の場合）
                            case MessageConst.AcquisitionKbn.all:
                            default:
                                break;
                        }

                        // ジョブ情報_get-job-info送信メッセージ
                        message = xmlCls.CreateModelToXmlString<SendMsgGetColorMatchingCnvModel>(cnvData, false);
                        break;
                    }
                // カラーチャート一覧
                case MessageConst.ParameterTypeKbn.ColorChart:
                    {
                        // ColorChart differs from the other cases: its extra device fields depend
                        // on ColorSpace, not on Acquisition.
                        SendMsgGetColorChartCnvModel cnvData = new SendMsgGetColorChartCnvModel();
                        cnvData.Acquisition = data.Acquisition.GetKbnId();
                        // ColorSpace is copied as is, without GetKbnId, and the check just below
                        // compares it with ColorSpaceKbn.CS_Mcs.
                        cnvData.ColorSpace = data.ColorSpace;
                        cnvData.ParameterType.ResFormat = data.ResFormat.GetKbnId();

                        // パラメータータイプ
                        cnvData.ParameterType.Value = data.ParameterType.GetKbnId();

                        // yプレーン形式の場合のみ（固定）
                        if (cnvData.ColorSpace == ColorSpaceKbn.CS_Mcs)
                        {
                            // The device name, ink set code and special set code go out only when
                            // ColorSpace is CS_Mcs, for any Acquisition value; with other color
                            // spaces they stay unset even for by_inkName.
                            cnvData.DeviceName = data.DeviceName;
                            cnvData.InkSetCode = data.InkSetCode;
                            cnvData.SpecialSetCode = data.SpecialSetCode;
                        }

                        // 指定方にて分岐
                        switch (data.Acquisition)
                        {
                            // ファイル名
                            case MessageConst.AcquisitionKbn.by_filename:
                                // There is no by_inkName case here, so by_inkName reaches default
                                // and adds no list; only by_filename adds one ColorCharts entry
                                // per file name.
                                List<MsgTagColorChartModel> colorcharts = new List<MsgTagColorChartModel>();

                                foreach (string fileName in data.FileNames)
                                {
                                    MsgTagColorChartModel colorChart = new MsgTagColorChartModel()
                                    {
                                        FileName = fileName,
                                    };
                                    colorcharts.Add(colorChart);
                                }
                                cnvData.ColorCharts = colorcharts;
                                break;

                            // 判定なし（省略可能の場合）
                            case MessageConst.AcquisitionKbn.all:
                            default:
                                break;
                        }

                        // ジョブ情報_get-job-info送信メッセージ
                        message = xmlCls.CreateModelToXmlString<SendMsgGetColorChartCnvModel>(cnvData, false);
                        break;
                    }
                // 軸線一覧
                case MessageConst.ParameterTypeKbn.CalibrationList:
                    {
                        // CalibrationList sets the three header fields in one block, with the same
                        // values the other cases use.
                        SendMsgGetCalibrationCnvModel cnvData = new SendMsgGetCalibrationCnvModel();
                        cnvData.Acquisition = data.Acquisition.GetKbnId();
                        cnvData.ParameterType.ResFormat = data.ResFormat.GetKbnId();
                        cnvData.ParameterType.Value = data.ParameterType.GetKbnId();

                        // 指定方にて分岐
                        switch (data.Acquisition)
                        {
                            // デバイス名
                            case MessageConst.AcquisitionKbn.by_inkName:
                                cnvData.DeviceName = data.DeviceName;
                                break;

                            // ファイル名
                            case MessageConst.AcquisitionKbn.by_filename:
                                // The device name is sent together with the profile list on the
                                // file-name path.
                                cnvData.DeviceName = data.DeviceName;

                                List<MsgTagCalibrationModel> cals = new List<MsgTagCalibrationModel>();

                                // This list comes from ProfileNames, not FileNames, and each entry
                                // sets DeviceProfileName. Example: ProfileNames of "p1" and "p2"
                                // give two DeviceProfiles entries with those names in that order.
                                foreach (string profileName in data.ProfileNames)
                                {
                                    MsgTagCalibrationModel cal = new MsgTagCalibrationModel()
                                    {
                                        DeviceProfileName = profileName,
                                    };
                                    cals.Add(cal);
                                }
                                cnvData.DeviceProfiles = cals;
                                break;

                            // 判定なし（省略可能の場合）
                            case MessageConst.AcquisitionKbn.all:
                            default:
                                break;
                        }

                        // ジョブ情報_get-job-info送信メッセージ
                        message = xmlCls.CreateModelToXmlString<SendMsgGetCalibrationCnvModel>(cnvData, false);
                        break;
                    }
                // OptiScout抜き一覧
                case MessageConst.ParameterTypeKbn.OptiScoutCutCondition:
                    {
                        // OptiScoutCutCondition never sets a device name: by_inkName has no case
                        // and reaches default, and by_filename adds only the file list.
                        SendMsgGetOptiScoutCutConditionModel cnvData = new SendMsgGetOptiScoutCutConditionModel();
                        cnvData.Acquisition = data.Acquisition.GetKbnId();
                        cnvData.ParameterType.ResFormat = data.ResFormat.GetKbnId();

                        // パラメータータイプ
                        cnvData.ParameterType.Value = data.ParameterType.GetKbnId();

                        // 指定方にて分岐
                        switch (data.Acquisition)
                        {
                            // ファイル名
                            case MessageConst.AcquisitionKbn.by_filename:
                                List<MsgTagOptiScoutCutConditionModel> cutConditions = new List<MsgTagOptiScoutCutConditionModel>();

                                // One entry per file name, in order, stored in
                                // OptiScoutCutConditions; an empty FileNames gives an empty list.
                                foreach (string fileName in data.FileNames)
                                {
                                    MsgTagOptiScoutCutConditionModel cutCondition = new MsgTagOptiScoutCutConditionModel()
                                    {
                                        FileName = fileName,
                                    };
                                    cutConditions.Add(cutCondition);
                                }
                                cnvData.OptiScoutCutConditions = cutConditions;
                                break;

                            // 判定なし（省略可能の場合）
                            case MessageConst.AcquisitionKbn.all:
                            default:
                                break;
                        }

                        // ジョブ情報_get-job-info送信メッセージ
                        message = xmlCls.CreateModelToXmlString<SendMsgGetOptiScoutCutConditionModel>(cnvData, false);
                        break;
                    }
                // 複数サイズメディアの印刷情報一覧
                case MessageConst.ParameterTypeKbn.MultipleMediaSizePrintList:
                    {
                        // MultipleMediaSizePrintList has the Job and ColorReplace shape: device
                        // name for by_inkName, job ids for by_filename.
                        SendMsgGetMultipleMediaPrintSizeModel cnvData = new SendMsgGetMultipleMediaPrintSizeModel();
                        cnvData.Acquisition = data.Acquisition.GetKbnId();
                        cnvData.ParameterType.ResFormat = data.ResFormat.GetKbnId();

                        // パラメータータイプ
                        cnvData.ParameterType.Value = data.ParameterType.GetKbnId();

                        // 指定方にて分岐
                        switch (data.Acquisition)
                        {
                            // デバイス名
                            case MessageConst.AcquisitionKbn.by_inkName:
                                cnvData.DeviceName = data.DeviceName;
                                break;

                            // ジョブID
                            case MessageConst.AcquisitionKbn.by_filename:
                                List<MsgTagMultipleMediaSizeParamModel> mediaSize = new List<MsgTagMultipleMediaSizeParamModel>();

                                // Each job id becomes one MsgTagMultipleMediaSizeParamModel; an
                                // empty JobIds yields an empty MultipleMediaSizeParamModels list,
                                // and a null one throws here.
                                foreach (string jobId in data.JobIds)
                                {
                                    MsgTagMultipleMediaSizeParamModel media = new MsgTagMultipleMediaSizeParamModel()
                                    {
                                        JobId = jobId,
                                    };
                                    mediaSize.Add(media);
                                }
                                cnvData.MultipleMediaSizeParamModels = mediaSize;
                                break;

                            // 判定なし（省略可能の場合）
                            case MessageConst.AcquisitionKbn.all:
                            default:
                                break;
                        }

                        // ジョブ情報_get-job-info送信メッセージ
                        message = xmlCls.CreateModelToXmlString<SendMsgGetMultipleMediaPrintSizeModel>(cnvData, false);
                        break;
                    }
            }
            // データタグ部分だけで返します
            message = this.xmlCls.SubstringDataTag(message);
            // The returned string is the only result; sendModel and its GetJobInfo are read but
            // never assigned by this method.
            return message;
        }

        #endregion
    }
}
