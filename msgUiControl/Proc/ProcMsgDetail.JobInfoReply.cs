/*
 * Builds a ReceiveMessageModel from a job-information reply, shaped by the parameter type the
 * request asked for. GetParamGetJobInfo takes the device name and parameter type from the request,
 * then sends the reply to one helper chosen by that type. Each helper shown here parses the
 * message body XML through xmlCls into a reply model. If the header result is OK, it builds a
 * typed list on the return model; otherwise it copies the reply model's Error. Each list entry is
 * parsed from inline text or read from a file, by its data format, and most lists built here are
 * sorted defaults first, then by file name.
 */
using cmnDataClassBases.Extension;
using cmnUiBases.Const;
using cmnUiBases.MsgModel;
using System.Collections.Generic;
using System.Linq;

namespace msgUiControl.Proc
{
    /// <summary>
    /// メッセージ詳細処理
    /// </summary>
    public partial class ProcMsgDetail
    {
        #region 各パラメータ処理

        /// <summary>
        /// minfConsole.GetParameterの受信メッセージモデルを設定
        /// パラメータを判別して返却モデルを作成
        /// </summary>
        /// <param name="msgModel">メッセージモデル</param>
        /// <param name="getJobInfo">SendMsgGetJobInfoModel</param>
        /// <returns>ReceiveMessageModel</returns>
        public ReceiveMessageModel GetParamGetJobInfo(MessageModel msgModel, SendMsgGetJobInfoModel getJobInfo)
        {
            // DeviceName and Target.ParameterType come from the request, not from the reply XML.
            // These two fields are filled for every parameter type, including any type the switch
            // below does not handle.
            var receiveMsgModel = new ReceiveMessageModel
            {
                DeviceName = getJobInfo.DeviceName,
                Target = new TargetParameterModel
                {
                    ParameterType = getJobInfo.ParameterType
                }
            };

            // パラメータを判別
            switch (getJobInfo.ParameterType)
            {
                case MessageConst.ParameterTypeKbn.Job:
                    // Unlike the other cases, the Job case parses the reply model here rather than
                    // in a helper. It copies Error whatever the result kind is, so even an OK
                    // reply carries whatever Error the parsed XML holds.
                    var getJobInfoModel = this.xmlCls.GetXmlDataToModel<ReceiveMsgGetJobInfoCnvModel>(msgModel.Data);
                    // The header result kind is passed to SetReceiveModelJobs instead of being
                    // checked in this method.
                    SetReceiveModelJobs(receiveMsgModel, getJobInfoModel.Jobs, msgModel.Header.ResultKbn);
                    receiveMsgModel.Error = getJobInfoModel.Error;
                    break;
                case MessageConst.ParameterTypeKbn.PrintArea:
                    this.SetReceiveModelPrintAreas(receiveMsgModel, msgModel);
                    break;
                case MessageConst.ParameterTypeKbn.DeviceAdjust:
                    this.SetReceiveModelDeviceAdjusts(receiveMsgModel, msgModel);
                    break;
                case MessageConst.ParameterTypeKbn.Jig:
                    this.SetReceiveModelJigs(receiveMsgModel, msgModel);
                    break;
                case MessageConst.ParameterTypeKbn.ColorAdjust:
                    this.SetReceiveModelColorAdjusts(receiveMsgModel, msgModel);
                    break;
                case MessageConst.ParameterTypeKbn.ColorCollectionOrder:
                    this.SetReceiveModelColorCollectionOrders(receiveMsgModel, msgModel);
                    break;
                case MessageConst.ParameterTypeKbn.ColorCollection:
                    this.SetReceiveModelColorCollections(receiveMsgModel, msgModel);
                    break;
                case MessageConst.ParameterTypeKbn.ColorCollectionAdjust:
                    // ColorCollectionAdjust reads the same reply model as ColorCollection. It goes
                    // to SetReceiveModelColorCollectionLabs, which keeps every collection type
                    // instead of dropping types 2 and 4.
                    this.SetReceiveModelColorCollectionLabs(receiveMsgModel, msgModel);
                    break;
                case MessageConst.ParameterTypeKbn.ColorReplace:
                    this.SetReceiveModelColorReplaces(receiveMsgModel, msgModel);
                    break;
                case MessageConst.ParameterTypeKbn.VariableTemplate:
                    // Any template type other than VariableDataPrinting (the default) is handled as NORMAL.
                    if (getJobInfo.VariableTemplateType == MessageConst.VariableKbn.VariableDataPrinting)
                    {
                        this.SetReceiveModelVariable(receiveMsgModel, msgModel, MessageConst.VariableKbn.VariableDataPrinting);
                    }
                    else
                    {
                        this.SetReceiveModelVariable(receiveMsgModel, msgModel, MessageConst.VariableKbn.NORMAL);
                    }
                    break;
                case MessageConst.ParameterTypeKbn.ColorMatching:
                    this.SetReceiveModelColorMatchings(receiveMsgModel, msgModel);
                    break;
                case MessageConst.ParameterTypeKbn.ColorChart:
                    this.SetReceiveModelColorCharts(receiveMsgModel, msgModel);
                    break;
                case MessageConst.ParameterTypeKbn.CalibrationList:
                    this.SetReceiveModelCalibration(receiveMsgModel, msgModel);
                    break;
                case MessageConst.ParameterTypeKbn.OptiScoutCutCondition:
                    this.SetReceiveModelOptiScoutCutConditions(receiveMsgModel, msgModel);
                    break;
                case MessageConst.ParameterTypeKbn.MultipleMediaSizePrintList:
                    this.SetReceiveModelMultiMediaSizeParams(receiveMsgModel, msgModel);
                    break;
                default:
                    // デフォルトでは特に何もしない
                    break;
            }

            // For an unhandled parameter type, only DeviceName and Target.ParameterType are set,
            // and no Error is assigned.
            return receiveMsgModel;
        }

        /// <summary>
        /// 受信モデルに出力面設定データを設定
        /// </summary>
        /// <param name="retModel">返却モデル</param>
        /// <param name="msgModel">メッセージモデル</param>
        private void SetReceiveModelPrintAreas(ReceiveMessageModel retModel, MessageModel msgModel)
        {
            // The reply model is parsed before the result check because its Error is also needed
            // on the failure path.
            var printAreaModel = this.xmlCls.GetXmlDataToModel<ReceiveMsgGetPrintAreaCnvModel>(msgModel.Data);
            // Parsed entries are collected in reply order. The sort after the loop puts IsDefault
            // entries first and orders each group by file name: B (not default), A2 (default), A1
            // (not default) ends as A2, A1, B.
            var printAreaList = new List<cmnDataClassBases.Model.PrintAreaModel>();

            // When the result is anything other than OK, PrintAreas is left unassigned and keeps
            // whatever ReceiveMessageModel gives it.
            if (msgModel.Header.ResultKbn == MessageConst.MessageResultKbn.OK)
            {
                // Only the first device's print areas are read; any further devices in the reply
                // are ignored. With no devices or no entries the loop is skipped, and an empty
                // list, not null, is still assigned below.
                if (printAreaModel.Devices.IsNotEmpty() && printAreaModel.Devices[0].PrintAreas.IsNotEmpty())
                {
                    // XMLデータを抜き出してリスト化する
                    foreach (var printArea in printAreaModel.Devices[0].PrintAreas)
                    {
                        // Only Cdata is parsed inline. Every other format value is
                        // treated as a file to read, with Value passed as its location.
                        if (printArea.DataFormatKbn == MessageConst.MessageDataFormatKbn.Cdata)
                        {
                            printAreaList.Add(this.xmlCls.GetXmlDataToModel<cmnDataClassBases.Model.PrintAreaModel>(printArea.Value));
                        }
                        else
                        {
                            printAreaList.Add(this.xmlCls.GetReadFileXmlDataToModel<cmnDataClassBases.Model.PrintAreaModel>(printArea.Value));
                        }
                    }
                }

                // 既定データが先頭で、他はファイル名昇順
                retModel.PrintAreas = printAreaList
                                        .OrderByDescending(m => m.IsDefault)
                                        .ThenBy(m => m.FileName).ToList();
            }
            else
            {
                // On failure only the reply model's Error is copied; entries in the reply body are
                // not read at all.
                retModel.Error = printAreaModel.Error;
            }
        }

        /// <summary>
        /// 受信モデルに機器調整データを設定
        /// </summary>
        /// <param name="retModel">返却モデル</param>
        /// <param name="msgModel">メッセージモデル</param>
        private void SetReceiveModelDeviceAdjusts(ReceiveMessageModel retModel, MessageModel msgModel)
        {
            // The steps mirror SetReceiveModelPrintAreas: parse the reply model, collect the first
            // device's entries, then sort defaults first and by file name.
            var devAdjustModel = this.xmlCls.GetXmlDataToModel<ReceiveMsgGetDeviceAdjustCnvModel>(msgModel.Data);
            var devAdjustList = new List<cmnDataClassBases.Model.DeviceAdjustModel>();

            // A non-OK result leaves DeviceAdjusts unassigned and copies Error instead.
            if (msgModel.Header.ResultKbn == MessageConst.MessageResultKbn.OK)
            {
                // Both checks are needed before indexing Devices[0], since the reply may hold no
                // devices or a device with no adjust entries. In either case an empty list is
                // assigned.
                if (devAdjustModel.Devices.IsNotEmpty() && devAdjustModel.Devices[0].DeviceAdjusts.IsNotEmpty())
                {
                    // XMLデータを抜き出してリスト化する
                    foreach (var devAdjust in devAdjustModel.Devices[0].DeviceAdjusts)
                    {
                        if (devAdjust.DataFormatKbn == MessageConst.MessageDataFormatKbn.Cdata)
                        {
                            devAdjustList.Add(this.xmlCls.GetXmlDataToModel<cmnDataClassBases.Model.DeviceAdjustModel>(devAdjust.Value));
                        }
                        else
                        {
                            // Nothing here catches a failure from the file read. Any exception it
                            // raises leaves DeviceAdjusts unassigned and reaches the caller of
                            // GetParamGetJobInfo.
                            devAdjustList.Add(this.xmlCls.GetReadFileXmlDataToModel<cmnDataClassBases.Model.DeviceAdjustModel>(devAdjust.Value));
                        }
                    }
                }

                // 既定データが先頭で、他はファイル名昇順
                retModel.DeviceAdjusts = devAdjustList
                                            .OrderByDescending(m => m.IsDefault)
                                            .ThenBy(m => m.FileName).ToList();
            }
            else
            {
                // Error is taken from the same reply model that was parsed before the result
                // check.
                retModel.Error = devAdjustModel.Error;
            }
        }

        /// <summary>
        /// 受信モデルに治具データを設定
        /// </summary>
        /// <param name="retModel">返却モデル</param>
        /// <param name="msgModel">メッセージモデル</param>
        private void SetReceiveModelJigs(ReceiveMessageModel retModel, MessageModel msgModel)
        {
            // Jigs follow the same first-device, inline-or-file pattern as print areas and device
            // adjusts.
            var jigModel = this.xmlCls.GetXmlDataToModel<ReceiveMsgGetJigCnvModel>(msgModel.Data);
            var jigList = new List<cmnDataClassBases.Model.JigModel>();

            if (msgModel.Header.ResultKbn == MessageConst.MessageResultKbn.OK)
            {
                // Jigs listed under a second or later device never reach the result.
                if (jigModel.Devices.IsNotEmpty() && jigModel.Devices[0].Jigs.IsNotEmpty())
                {
                    // XMLデータを抜き出してリスト化する
                    foreach (var jig in jigModel.Devices[0].Jigs)
                    {
                        if (jig.DataFormatKbn == MessageConst.MessageDataFormatKbn.Cdata)
                        {
                            jigList.Add(this.xmlCls.GetXmlDataToModel<cmnDataClassBases.Model.JigModel>(jig.Value));
                        }
                        else
                        {
                            jigList.Add(this.xmlCls.GetReadFileXmlDataToModel<cmnDataClassBases.Model.JigModel>(jig.Value));
                        }
                    }
                }

                // 既定データが先頭で、他はファイル名昇順
                retModel.Jigs = jigList
                                .OrderByDescending(m => m.IsDefault)
                                .ThenBy(m => m.FileName).ToList();
            }
            else
            {
                // On failure Jigs is left unassigned and only the Error is passed on.
                retModel.Error = jigModel.Error;
            }
        }

        /// <summary>
        /// 受信モデルに原稿補正データを設定
        /// </summary>
        /// <param name="retModel">返却モデル</param>
        /// <param name="msgModel">メッセージモデル</param>
        private void SetReceiveModelColorAdjusts(ReceiveMessageModel retModel, MessageModel msgModel)
        {
            // Color adjusts are grouped by profile rather than by device. Entries from every
            // profile are merged into one list and sorted together, so the result is not limited
            // to the first group as in the device-based helpers.
            var colAdjsutModel = this.xmlCls.GetXmlDataToModel<ReceiveMsgGetColorAdjustCnvModel>(msgModel.Data);
            var colAdjsutList = new List<cmnDataClassBases.Model.ColorAdjustModel>();

            if (msgModel.Header.ResultKbn == MessageConst.MessageResultKbn.OK)
            {
                // With no profiles, an empty list is assigned below.
                if (colAdjsutModel.Profiles.IsNotEmpty())
                {
                    // XMLデータを抜き出してリスト化する
                    foreach (var prof in colAdjsutModel.Profiles)
                    {
                        foreach (var coladj in prof.ColorAdjusts)
                        {
                            if (coladj.DataFormatKbn == MessageConst.MessageDataFormatKbn.Cdata)
                            {
                                // A default entry from any profile sorts ahead of every
                                // non-default entry, whatever profile it came from.
                                colAdjsutList.Add(this.xmlCls.GetXmlDataToModel<cmnDataClassBases.Model.ColorAdjustModel>(coladj.Value));
                            }
                            else
                            {
                                colAdjsutList.Add(this.xmlCls.GetReadFileXmlDataToModel<cmnDataClassBases.Model.ColorAdjustModel>(coladj.Value));
                            }
                        }
                    }
                }

                // 既定データが先頭で、他はファイル名昇順
                retModel.ColorAdjusts = colAdjsutList
                                            .OrderByDescending(m => m.IsDefault)
                                            .ThenBy(m => m.FileName).ToList();
            }
            else
            {
                // On failure ColorAdjusts is left unassigned and Error is copied from the reply
                // model.
                retModel.Error = colAdjsutModel.Error;
            }
        }

        /// <summary>
        /// 受信モデルに色分解順序データを設定
        /// </summary>
        /// <param name="retModel">返却モデル</param>
        /// <param name="msgModel">メッセージモデル</param>
        private void SetReceiveModelColorCollectionOrders(ReceiveMessageModel retModel, MessageModel msgModel)
        {
            // Each entry's XML is a root model holding several orders, so AddRange flattens them.
            // Two entries holding orders {3, 1} and {2} give 1, 2, 3 after the sort.
            var colOrdersModel = this.xmlCls.GetXmlDataToModel<ReceiveMsgGetColorCollectionOrderCnvModel>(msgModel.Data);
            var colOrders = new List<cmnDataClassBases.Model.ColorCollectionOrderModel>();

            // A non-OK result skips parsing of the entries and assigns Error only.
            if (msgModel.Header.ResultKbn == MessageConst.MessageResultKbn.OK)
            {
                if (colOrdersModel.Devices.IsNotEmpty() && colOrdersModel.Devices[0].ColorCollectionOrders.IsNotEmpty())
                {
                    // XMLデータを抜き出してリスト化する
                    foreach (var colOrder in colOrdersModel.Devices[0].ColorCollectionOrders)
                    {
                        if (colOrder.DataFormatKbn == MessageConst.MessageDataFormatKbn.Cdata)
                        {
                            // No defaults-first sort is applied, only Order.
                            colOrders.AddRange(this.xmlCls.GetXmlDataToModel<cmnDataClassBases.Model.ColorCollectionOrderRootModel>(colOrder.Value).ColorCollectionOrders);
                        }
                        else
                        {
                            // A file-format entry is read as the same root model as an inline one,
                            // so both kinds merge into one list.
                            colOrders.AddRange(this.xmlCls.GetReadFileXmlDataToModel<cmnDataClassBases.Model.ColorCollectionOrderRootModel>(colOrder.Value).ColorCollectionOrders);
                        }
                    }
                }

                // orderの昇順
                retModel.ColorCollectionOrders = colOrders.OrderBy(m => m.Order).ToList();
            }
            else
            {
                // ColorCollectionOrders is left unassigned on failure.
                retModel.Error = colOrdersModel.Error;
            }
        }

        /// <summary>
        /// 受信モデルに色分解データを設定
        /// </summary>
        /// <param name="retModel">返却モデル</param>
        /// <param name="msgModel">メッセージモデル</param>
        private void SetReceiveModelColorCollections(ReceiveMessageModel retModel, MessageModel msgModel)
        {
            // This reply model type is also used by SetReceiveModelColorCollectionLabs. The two
            // methods differ only in the type filter applied after the loop.
            var colCollectionModel = this.xmlCls.GetXmlDataToModel<ReceiveMsgGetColorCollectionCnvModel>(msgModel.Data);
            var colCollectionList = new List<cmnDataClassBases.Model.ColorCollectionModel>();

            if (msgModel.Header.ResultKbn == MessageConst.MessageResultKbn.OK)
            {
                // Only the first device's collections are read, and both checks guard the
                // Devices[0] index.
                if (colCollectionModel.Devices.IsNotEmpty() && colCollectionModel.Devices[0].ColorCollections.IsNotEmpty())
                {
                    // XMLデータを抜き出してリスト化する
                    foreach (var colCollection in colCollectionModel.Devices[0].ColorCollections)
                    {
                        if (colCollection.DataFormatKbn == MessageConst.MessageDataFormatKbn.Cdata)
                        {
                            colCollectionList.Add(this.xmlCls.GetXmlDataToModel<cmnDataClassBases.Model.ColorCollectionModel>(colCollection.Value));
                        }
                        else
                        {
                            colCollectionList.Add(this.xmlCls.GetReadFileXmlDataToModel<cmnDataClassBases.Model.ColorCollectionModel>(colCollection.Value));
                        }
                    }
                }

                // Collection types 2 and 4 are removed before sorting, so they never reach
                // ColorCollections. If every entry has one of those types, an empty list is
                // assigned.
                colCollectionList = colCollectionList.Where(m => m.CollectionType != 2
                                                                && m.CollectionType != 4).ToList();

                // 既定色分解が先頭で、他はファイル名昇順
                retModel.ColorCollections = colCollectionList
                                            .OrderByDescending(m => m.IsDefault)
                                            .ThenBy(m => m.FileName).ToList();
            }
            else
            {
                // On failure ColorCollections is left unassigned and Error is copied.
                retModel.Error = colCollectionModel.Error;
            }
        }

        /// <summary>
        /// 受信モデルに色分解データのLab背景を設定
        /// </summary>
        /// <param name="retModel">返却モデル</param>
        /// <param name="msgModel">メッセージモデル</param>
        private void SetReceiveModelColorCollectionLabs(ReceiveMessageModel retModel, MessageModel msgModel)
        {
            // The parsing is the same as in SetReceiveModelColorCollections, but no collection
            // type is filtered out, so types 2 and 4 stay in the result. The result is also
            // written to ColorCollections, not to a separate property.
            var colCollectionModel = this.xmlCls.GetXmlDataToModel<ReceiveMsgGetColorCollectionCnvModel>(msgModel.Data);
            var colCollectionList = new List<cmnDataClassBases.Model.ColorCollectionModel>();

            // A non-OK result assigns Error only.
            if (msgModel.Header.ResultKbn == MessageConst.MessageResultKbn.OK)
            {
                if (colCollectionModel.Devices.IsNotEmpty() && colCollectionModel.Devices[0].ColorCollections.IsNotEmpty())
                {
                    // XMLデータを抜き出してリスト化する
                    foreach (var colCollection in colCollectionModel.Devices[0].ColorCollections)
                    {
                        if (colCollection.DataFormatKbn == MessageConst.MessageDataFormatKbn.Cdata)
                        {
                            colCollectionList.Add(this.xmlCls.GetXmlDataToModel<cmnDataClassBases.Model.ColorCollectionModel>(colCollection.Value));
                        }
                        else
                        {
                            colCollectionList.Add(this.xmlCls.GetReadFileXmlDataToModel<cmnDataClassBases.Model.ColorCollectionModel>(colCollection.Value));
                        }
                    }
                }

                // 既定色分解が先頭で、他はファイル名昇順
                retModel.ColorCollections = colCollectionList
                                            .OrderByDescending(m => m.IsDefault)
                                            .ThenBy(m => m.FileName).ToList();
            }
            else
            {
                // ColorCollections is left unassigned on failure.
                retModel.Error = colCollectionModel.Error;
            }
        }

        /// <summary>
        /// 受信モデルに色味置換データを設定
        /// </summary>
        /// <param name="retModel">返却モデル</param>
        /// <param name="msgModel">メッセージモデル</param>
        private void SetReceiveModelColorReplaces(ReceiveMessageModel retModel, MessageModel msgModel)
        {
            // Color replaces come from a flat list on the reply model, not per device, so entries
            // are not limited to the first device.
            var colReplaceModel = this.xmlCls.GetXmlDataToModel<ReceiveMsgGetColorReplaceCnvModel>(msgModel.Data);
            var colReplaceList = new List<cmnDataClassBases.Model.ColorReplaceModel>();

            if (msgModel.Header.ResultKbn == MessageConst.MessageResultKbn.OK)
            {
                // With no entries, an empty list is assigned below.
                if (colReplaceModel.ColorReplaces.IsNotEmpty())
                {
                    // XMLデータを抜き出してリスト化する
                    foreach (var colReplace in colReplaceModel.ColorReplaces)
                    {
                        cmnDataClassBases.Model.ColorReplaceModel colReplaceItem;
                        // The item is built first and changed afterwards, so it is held in a local
                        // instead of being added directly as in the other helpers.
                        if (colReplace.DataFormatKbn == MessageConst.MessageDataFormatKbn.Cdata)
                        {
                            colReplaceItem = this.xmlCls.GetXmlDataToModel<cmnDataClassBases.Model.ColorReplaceModel>(colReplace.Value);
                        }
                        else
                        {
                            colReplaceItem = this.xmlCls.GetReadFileXmlDataToModel<cmnDataClassBases.Model.ColorReplaceModel>(colReplace.Value);
                        }
                        // JobId is taken from the reply-model entry, not from the parsed XML, and
                        // overwrites whatever the parsed model held. It is set after parsing so
                        // that both inline and file entries carry it.
                        colReplaceItem.JobId = colReplace.JobId;
                        colReplaceList.Add(colReplaceItem);
                    }
                }

                // No sort is applied, so color replaces keep the order in which they appear in the
                // reply.
                retModel.ColorReplaces = colReplaceList;
            }
            else
            {
                // On failure ColorReplaces is left unassigned and the reply model's Error is
                // passed on.
                retModel.Error = colReplaceModel.Error;
            }
        }
        #endregion
    }
}
