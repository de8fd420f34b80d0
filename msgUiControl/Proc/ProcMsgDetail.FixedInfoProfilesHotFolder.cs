/*
 * Builds outgoing request models and parses response messages for several message kinds: device
 * registration info, fixed info version and content, device profiles, hot folder deletion, input
 * profiles and special plate creation. Where a kind has all three steps, a CreateSendMsgModel
 * method fills a SendMessageModel with the message kind and any arguments, a CreateDataTag method
 * serializes that model to XML text through xmlCls, and a GetParam method converts the reply's XML
 * data into a ReceiveMessageModel. Response payload pieces arrive either as inline XML marked
 * Cdata or as a file reference that xmlCls reads. The methods rely on xmlCls and startInfo from
 * the rest of the partial class, and the device registration parser replaces the shared
 * deviceRegisterInfos list.
 */
using cmnDataClassBases.Extension;
using cmnUiBases.Const;
using cmnUiBases.MsgModel;
using cmnUiBases.Cls;
using cmnUiBases.Model;
using cmnDataClassBases.Cls;
using cmnDataClassBases.Model;
using System.Collections.Generic;
using System.Linq;

namespace msgUiControl.Proc
{
    /// <summary>
    /// 個別調整メッセージ処理（UI－制御）
    /// </summary>
    public partial class ProcMsgDetail
    {
        /// <summary>
        /// デバイス情報取得(応答) 解析
        /// </summary>
        /// <param name="msgModel"></param>
        public ReceiveMessageModel GetParamDeviceRegisterInfos(MessageModel msgModel)
        {
            // Parses the device registration reply into a list of DeviceRegisterInfoModel entries,
            // one per payload item that converts successfully.
            var retModel = new ReceiveMessageModel();

            // The data body is converted before the result code is checked, so a non-OK reply
            // still gives its Error from this conversion, and DeviceRegisterInfos on the returned
            // model is not assigned in that case.
            var retInfo = xmlCls.GetXmlDataToModel<ReceiveMsgGetDeviceRegisterInfoCnvModel>(msgModel.Data);
            if(msgModel.Header.ResultKbn == MessageConst.MessageResultKbn.OK) 
            {
                //取得デバイス情報リストから、XmlDataを取り出す
                var regInfos = new List<DeviceRegisterInfoModel>();
                // When IsNotEmpty is false the loop is skipped and regInfos stays empty, which
                // leaves both the returned model and the stored list untouched below.
                if(retInfo.DeviceRegisterInfos.IsNotEmpty())
                {
                    foreach (var registerInfo in retInfo.DeviceRegisterInfos)
                    {
                        DeviceRegisterInfoModel retInfoModel = null;
                        // Each entry is either inline XML (Cdata) or a reference to a file
                        // holding the XML. Any other format value takes the file path.
                        if (registerInfo.DataFormatKbn == MessageConst.MessageDataFormatKbn.Cdata)
                        {
                            retInfoModel = xmlCls.GetXmlDataToModel<DeviceRegisterInfoModel>(registerInfo.Value);
                        }
                        else
                        {
                            retInfoModel = xmlCls.GetReadFileXmlDataToModel<DeviceRegisterInfoModel>(registerInfo.Value);
                        }
                        // Entries that convert to null are dropped, so one unreadable entry does
                        // not stop the remaining entries from being kept.
                        if (retInfoModel != null)
                        {
                            regInfos.Add(retInfoModel);
                        }
                    }
                }
                // With no usable entries, neither the returned list nor deviceRegisterInfos is
                // assigned, so the previously stored list stays in place.
                if(regInfos.Count > 0)
                {
                    // Sorting is numeric, not textual: DeviceNo values "10", "2", "1" come out as
                    // 1, 2, 10, where string order would give 1, 10, 2. int.Parse throws on text
                    // that is not an integer, so every kept entry needs a numeric DeviceNo.
                    // OrderBy with ToList builds a new list, so the caller gets a sorted copy.
                    retModel.DeviceRegisterInfos = regInfos.OrderBy(m => int.Parse(m.DeviceNo)).ToList();           //デバイスIF情報
                    if (this.deviceRegisterInfos != null)
                    {
                        // Clear empties the old list object itself, so any other code still
                        // holding a reference to it sees it emptied, not merely replaced.
                        this.deviceRegisterInfos.Clear();
                        this.deviceRegisterInfos = null;
                    }
                    // The stored field gets regInfos in received order, not the sorted list handed
                    // back in retModel.
                    this.deviceRegisterInfos = regInfos;
                }
            }
            else
            {
                retModel.Error = retInfo.Error;                      //エラー情報
            }

            return retModel;
        }

        #region 固定情報関連処理

        /// <summary>
        /// １固定情報バージョン取得
        /// 1.1固定情報バージョン取得を作成
        /// </summary>
        /// <returns></returns>
        public SendMessageModel CreateSendMsgModelGetFixedInfoVersion()
        {
            // Builds the fixed info version request. Parent and child message kinds are the same
            // value, and the response format comes from the UI unit's startup setting; only these
            // three members are set.
            var sendModel = new SendMessageModel();
            sendModel.ParentMessageKbn = MessageConst.MessageKbn.GetFixedInfoVersion;
            sendModel.MessageKbn = MessageConst.MessageKbn.GetFixedInfoVersion;
            sendModel.ResFormatKbn = startInfo.UnitUi.MsgDataFormat;
            return sendModel;
        }

        /// <summary>
        ///  固定情報バージョン取得(応答) 解析
        /// </summary>
        /// <param name="msgModel"></param>
        /// <returns></returns>
        public ReceiveMessageModel GetParamGetFixedInfoVersion(MessageModel msgModel)
        {
            var retModel = new ReceiveMessageModel();

            // This parser does not check ResultKbn: the version and the error are both copied from
            // the conversion whatever the result code is.
            var retInfo = xmlCls.GetXmlDataToModel<ReceiveMsgGetFixedInfoVersionCnvModel>(msgModel.Data);
            retModel.FixedInfoVersion = retInfo.FixedInfoVersion;
            retModel.Error = retInfo.Error;                      //エラー情報

            return retModel;
        }

        /// <summary>
        /// ２固定情報取得
        /// </summary>
        /// <returns></returns>
        public SendMessageModel CreateSendMsgModelFixedInfo()
        {
            // Request for the full fixed info set; CreateDataTagGetFixedInfo later writes the
            // response format chosen here into the XML body.
            var sendModel = new SendMessageModel();
            sendModel.ParentMessageKbn = MessageConst.MessageKbn.GetFixedInfo;
            sendModel.MessageKbn = MessageConst.MessageKbn.GetFixedInfo;
            sendModel.ResFormatKbn = startInfo.UnitUi.MsgDataFormat;
            return sendModel;
        }

        /// <summary>
        /// JSON→XML(固定情報取得)
        /// </summary>
        /// <param name="sendModel"></param>
        /// <returns></returns>
        public string CreateDataTagGetFixedInfo(SendMessageModel sendModel)
        {
            // Only the response format goes into the body. The model is serialized by xmlCls, and
            // the text is then passed through SubstringDataTag, whose result is returned as the
            // data part.
            var cnvModel = new SendMsgGetFixedInfoCnvModel();
            cnvModel.FixedInfo.ResFormatKbn = sendModel.ResFormatKbn;
            var sendText = xmlCls.CreateModelToXmlString(cnvModel, false);
            sendText = xmlCls.SubstringDataTag(sendText);
            return sendText;
        }

        /// <summary>
        ///  固定情報取得(応答)
        /// </summary>
        /// <param name="msgModel"></param>
        /// <returns></returns>
        public ReceiveMessageModel GetParamFixedInfo(MessageModel msgModel)
        {
            var retModel = new ReceiveMessageModel();

            var retInfo = xmlCls.GetXmlDataToModel<ReceiveMsgGetFixedInfoCnvModel>(msgModel.Data);
            // Every fixed info block below follows the same rule: Cdata means Value holds inline
            // XML, and anything else means Value names a file to read. A null conversion leaves
            // that collection null instead of throwing.
            if(msgModel.Header.ResultKbn==MessageConst.MessageResultKbn.OK) 
            {
                // Each of the twelve blocks below fills one FixedInfo member on its own, so a
                // block whose conversion returns null leaves only that member null while the
                // others are still filled.
                var fixedInfo = retInfo.FixedInfo;
                //カラー情報
                if (fixedInfo.ColorInfo.DataFormatKbn == MessageConst.MessageDataFormatKbn.Cdata)
                {
                    retModel.FixedInfo.ColorInfos = xmlCls.GetXmlDataToModel<ColorInfoRootModel>(fixedInfo.ColorInfo.Value)?.ColorInfos;
                }
                else
                {
                    retModel.FixedInfo.ColorInfos = xmlCls.GetReadFileXmlDataToModel<ColorInfoRootModel>(fixedInfo.ColorInfo.Value)?.ColorInfos;
                }

                //カラーモード情報
                if (fixedInfo.ColorMode.DataFormatKbn == MessageConst.MessageDataFormatKbn.Cdata)
                {
                    retModel.FixedInfo.ColorModes = xmlCls.GetXmlDataToModel<ColorModeRootModel>(fixedInfo.ColorMode.Value)?.colorModes;
                }
                else
                {
                    retModel.FixedInfo.ColorModes = xmlCls.GetReadFileXmlDataToModel<ColorModeRootModel>(fixedInfo.ColorMode.Value)?.colorModes;
                }

                //カラーセット情報
                if (fixedInfo.ColorSet.DataFormatKbn == MessageConst.MessageDataFormatKbn.Cdata)
                {
                    retModel.FixedInfo.ColorSets = xmlCls.GetXmlDataToModel<ColorSetRootModel>(fixedInfo.ColorSet.Value)?.colorSets;
                }
                else
                {
                    retModel.FixedInfo.ColorSets = xmlCls.GetReadFileXmlDataToModel<ColorSetRootModel>(fixedInfo.ColorSet.Value)?.colorSets;
                }

                //カラーセットカラー情報
                if (fixedInfo.ColorSetUseColor.DataFormatKbn == MessageConst.MessageDataFormatKbn.Cdata)
                {
                    retModel.FixedInfo.ColorSetUseColors = xmlCls.GetXmlDataToModel<ColorSetUseColorRootModel>(fixedInfo.ColorSetUseColor.Value)?.ColorSetUseColors;
                }
                else
                {
                    retModel.FixedInfo.ColorSetUseColors = xmlCls.GetReadFileXmlDataToModel<ColorSetUseColorRootModel>(fixedInfo.ColorSetUseColor.Value)?.ColorSetUseColors;
                }

                //ドットタイプ情報
                if (fixedInfo.DotType.DataFormatKbn == MessageConst.MessageDataFormatKbn.Cdata)
                {
                    retModel.FixedInfo.DotTypes = xmlCls.GetXmlDataToModel<DotTypeRootModel>(fixedInfo.DotType.Value)?.dotTypes;
                }
                else
                {
                    retModel.FixedInfo.DotTypes = xmlCls.GetReadFileXmlDataToModel<DotTypeRootModel>(fixedInfo.DotType.Value)?.dotTypes;
                }

                //ハーフトーン情報
                if (fixedInfo.HalfTone.DataFormatKbn == MessageConst.MessageDataFormatKbn.Cdata)
                {
                    retModel.FixedInfo.HalfTones = xmlCls.GetXmlDataToModel<HalfToneRootModel>(fixedInfo.HalfTone.Value)?.halfTones;
                }
                else
                {
                    retModel.FixedInfo.HalfTones = xmlCls.GetReadFileXmlDataToModel<HalfToneRootModel>(fixedInfo.HalfTone.Value)?.halfTones;
                }

                //バリエーション情報
                if (fixedInfo.InkVariation.DataFormatKbn == MessageConst.MessageDataFormatKbn.Cdata)
                {
                    retModel.FixedInfo.InkVariations = xmlCls.GetXmlDataToModel<InkVariationRootModel>(fixedInfo.InkVariation.Value)?.inkVariations;
                }
                else
                {
                    retModel.FixedInfo.InkVariations = xmlCls.GetReadFileXmlDataToModel<InkVariationRootModel>(fixedInfo.InkVariation.Value)?.inkVariations;
                }

                //メディアグループ情報
                if (fixedInfo.MediaGroup.DataFormatKbn == MessageConst.MessageDataFormatKbn.Cdata)
                {
                    retModel.FixedInfo.MediaGroups = xmlCls.GetXmlDataToModel<MediaGroupRootModel>(fixedInfo.MediaGroup.Value)?.mediaGroups;
                }
                else
                {
                    retModel.FixedInfo.MediaGroups = xmlCls.GetReadFileXmlDataToModel<MediaGroupRootModel>(fixedInfo.MediaGroup.Value)?.mediaGroups;
                }

                //メディア情報
                if (fixedInfo.MediaMaterial.DataFormatKbn == MessageConst.MessageDataFormatKbn.Cdata)
                {
                    retModel.FixedInfo.MediaMaterials = xmlCls.GetXmlDataToModel<MediaMaterialRootModel>(fixedInfo.MediaMaterial.Value)?.mediaMaterials;
                }
                else
                {
                    retModel.FixedInfo.MediaMaterials = xmlCls.GetReadFileXmlDataToModel<MediaMaterialRootModel>(fixedInfo.MediaMaterial.Value)?.mediaMaterials;
                }

                //出力設定情報
                if (fixedInfo.OutputSetting.DataFormatKbn == MessageConst.MessageDataFormatKbn.Cdata)
                {
                    retModel.FixedInfo.OutPutSettings = xmlCls.GetXmlDataToModel<OutPutSettingRootModel>(fixedInfo.OutputSetting.Value)?.outPutSettings;
                }
                else
                {
                    retModel.FixedInfo.OutPutSettings = xmlCls.GetReadFileXmlDataToModel<OutPutSettingRootModel>(fixedInfo.OutputSetting.Value)?.outPutSettings;
                }

                //アクションプライオリティ情報
                if (fixedInfo.ActionPriority.DataFormatKbn == MessageConst.MessageDataFormatKbn.Cdata)
                {
                    retModel.FixedInfo.ActionPriorities = xmlCls.GetXmlDataToModel<ActionPriorityRootModel>(fixedInfo.ActionPriority.Value)?.ActionPriorities;
                }
                else
                {
                    retModel.FixedInfo.ActionPriorities = xmlCls.GetReadFileXmlDataToModel<ActionPriorityRootModel>(fixedInfo.ActionPriority.Value)?.ActionPriorities;
                }

                //カラー反射率情報
                if (fixedInfo.ColorReflectance.DataFormatKbn == MessageConst.MessageDataFormatKbn.Cdata)
                {
                    // Color reflectance differs from the blocks above: the converted model itself
                    // is stored rather than a list taken out of a root model, so there is no
                    // null-conditional member access here.
                    retModel.FixedInfo.ColorReflectance = xmlCls.GetXmlDataToModel<ColorReflectanceModel>(fixedInfo.ColorReflectance.Value);
                }
                else
                {
                    retModel.FixedInfo.ColorReflectance = xmlCls.GetReadFileXmlDataToModel<ColorReflectanceModel>(fixedInfo.ColorReflectance.Value);
                }
            }
            else
            {
                retModel.Error = retInfo.Error;                      //エラー情報
            }
            return retModel;
        }
        #endregion 固定情報関連処理

        #region デバイスプロファイル関連処理

        /// <summary>
        /// デバイスプロファイル情報取得
        /// </summary>
        /// <param name="modelInfoId"></param>
        /// <param name="internalCode"></param>
        /// <param name="refresh"></param>
        /// <returns></returns>
        public SendMessageModel CreateSendMsgModelDeviceProfile(string modelInfoId, string internalCode, bool refresh)
        {
            // Builds the device profile request. The three arguments are kept on DeviceProfileInfo
            // and copied into the XML body by CreateDataTagGetDeviceProfile; refresh is passed
            // through unchanged.
            var sendModel = new SendMessageModel();
            sendModel.ParentMessageKbn = MessageConst.MessageKbn.GetDeviceProfile;
            sendModel.MessageKbn = MessageConst.MessageKbn.GetDeviceProfile;
            sendModel.ResFormatKbn = startInfo.UnitUi.MsgDataFormat;
            sendModel.DeviceProfileInfo = new SendMsgGetDeviceProfileInfoModel
            {
                ModelInfoId = modelInfoId,
                InternalCode = internalCode,
                Refresh = refresh,
            };
            return sendModel;
        }

        /// <summary>
        /// JSON→XML(デバイスプロファイル情報取得)
        /// </summary>
        /// <param name="sendModel"></param>
        /// <returns></returns>
        public string CreateDataTagGetDeviceProfile(SendMessageModel sendModel)
        {
            // Expects sendModel.DeviceProfileInfo to be set, as CreateSendMsgModelDeviceProfile
            // does. The send model's InternalCode is written to ModelInternalCode in the body,
            // while the other values keep their names.
            var cnvModel = new SendMsgGetDeviceProfileInfoCnvModel();
            cnvModel.DeviceProfileInfo.ResFormatKbn = sendModel.ResFormatKbn;
            cnvModel.DeviceProfileInfo.ModelInfoId = sendModel.DeviceProfileInfo.ModelInfoId;
            cnvModel.DeviceProfileInfo.ModelInternalCode = sendModel.DeviceProfileInfo.InternalCode;
            cnvModel.DeviceProfileInfo.Refresh = sendModel.DeviceProfileInfo.Refresh;
            var sendText = xmlCls.CreateModelToXmlString(cnvModel, false);
            sendText = xmlCls.SubstringDataTag(sendText);
            return sendText;
        }

        /// <summary>
        ///  デバイスプロファイル情報取得(応答)
        /// </summary>
        /// <param name="msgModel"></param>
        /// <returns></returns>
        public ReceiveMessageModel GetParamDeviceProfile(MessageModel msgModel)
        {
            var retModel = new ReceiveMessageModel();
                       
            // On a non-OK result only Error is copied, and DeviceProfiles on the returned model is
            // not assigned.
            var retInfo = xmlCls.GetXmlDataToModel<ReceiveMsgGetDeviceProfileInfoCnvModel>(msgModel.Data);
            if(msgModel.Header.ResultKbn==MessageConst.MessageResultKbn.OK) 
            {
                // Cdata means an inline XML payload, and any other format is read from the
                // referenced file. A null conversion yields null DeviceProfiles.
                if (retInfo.DeviceProfileInfo.DataFormatKbn == MessageConst.MessageDataFormatKbn.Cdata)
                {
                    retModel.DeviceProfiles = xmlCls.GetXmlDataToModel<DeviceProfileRootModel>(retInfo.DeviceProfileInfo.Value)?.DeviceProfiles;
                }
                else
                {
                    retModel.DeviceProfiles = xmlCls.GetReadFileXmlDataToModel<DeviceProfileRootModel>(retInfo.DeviceProfileInfo.Value)?.DeviceProfiles;
                }
            }
            else
            {
                retModel.Error = retInfo.Error;                      //エラー情報
            }

            return retModel;
        }

        #endregion デバイスプロファイル関連処理

        #region ホットフォルダ削除関連処理

        /// <summary>
        /// ホットフォルダ削除情報を作成
        /// </summary>
        /// <param name="mngModel"></param>
        public SendMessageModel CreateSendMsgModelDelHotFolderPrinter(ModelManagementModel mngModel)
        {
            // Builds the hot folder delete request from the management model. The outer DeviceName
            // comes from the registered device info, while the DeviceName inside DelHotFolder
            // comes from the message arguments, so the two can differ when those sources disagree.
            // No response format is set for this kind.
            var sendModel = new SendMessageModel();
            sendModel.DeviceName = mngModel.DeviceRegisterInfo.DeviceName;
            sendModel.ParentMessageKbn = MessageConst.MessageKbn.DelHotFolder;
            sendModel.MessageKbn = MessageConst.MessageKbn.DelHotFolder;
            sendModel.DelHotFolder = new SendMsgDelHotFolderPrinterCnvModel
            {
                FavoriteName = mngModel.MsgArgInfo.HotFolderCreateRemove.FavoriteName,
                DeviceName = mngModel.MsgArgInfo.HotFolderCreateRemove.DeviceName,
            };
            return sendModel;
        }

        /// <summary>
        /// Overload that takes the delete arguments directly: the same DeviceName fills both the
        /// outer field and the DelHotFolder body, and FavoriteName is copied as given.
        /// </summary>
        public SendMessageModel CreateSendMsgModelDelHotFolderPrinter(SendMsgDelHotFolderPrinterModel msgInfo)
        {
            var sendModel = new SendMessageModel();
            sendModel.DeviceName = msgInfo.DeviceName;
            sendModel.ParentMessageKbn = MessageConst.MessageKbn.DelHotFolder;
            sendModel.MessageKbn = MessageConst.MessageKbn.DelHotFolder;
            sendModel.DelHotFolder = new SendMsgDelHotFolderPrinterCnvModel
            {
                FavoriteName = msgInfo.FavoriteName,
                DeviceName = msgInfo.DeviceName,
            };
            return sendModel;
        }

        /// <summary>
        /// JSON→XML(ホットフォルダ削除)
        /// </summary>
        /// <param name="sendModel"></param>
        /// <returns></returns>
        public string CreateDataTagDelHotFolder(SendMessageModel sendModel)
        {
            // Copies the two names into a fresh converted model instead of serializing
            // sendModel.DelHotFolder itself, then serializes it the same way as the other request
            // bodies.
            var cnvModel = new SendMsgDelHotFolderPrinterCnvModel
            {
                FavoriteName = sendModel.DelHotFolder.FavoriteName,
                DeviceName = sendModel.DelHotFolder.DeviceName,
            };
     
            var sendText = xmlCls.CreateModelToXmlString(cnvModel, false);
            sendText = xmlCls.SubstringDataTag(sendText);
            return sendText;
        }

        /// <summary>
        /// ホットフォルダ削除応答解析
        /// </summary>
        /// <param name="msgModel"></param>
        public ReceiveMessageModel GetParamDelHotFolder(MessageModel msgModel)
        {
            var retModel = new ReceiveMessageModel();
            // No ResultKbn check here: the whole converted reply is stored as RemoveHotFolder, and
            // the null-conditional leaves Error null when the conversion returns null.
            var retInfo = xmlCls.GetXmlDataToModel<ReceiveMsgDelHotFolderPrinterCnvModel>(msgModel.Data);
            retModel.RemoveHotFolder = retInfo;
            retModel.Error = retInfo?.Error;
            return retModel;
        }

        #endregion ホットフォルダ削除関連処理

        #region 入力プロファイル関連処理
        /// <summary>
        /// 入力プロファイル情報を作成
        /// </summary>
        /// <param name="refresh"></param>
        public SendMessageModel CreateSendMsgModelInputProfile(bool refresh)
        {
            // Unlike the other request builders in this file that set a response format, this one
            // takes it from the control unit's setting (UnitCtrl), not the UI unit's.
            var sendModel = new SendMessageModel();
            sendModel.ParentMessageKbn = MessageConst.MessageKbn.GetInputProfile;
            sendModel.MessageKbn = MessageConst.MessageKbn.GetInputProfile;
            sendModel.ResFormatKbn = startInfo.UnitCtrl.MsgDataFormat;
            sendModel.InputProfileinfo = new SendMsgGetInputProfileModel
            {
                Refresh = refresh,
            };
            return sendModel;
        }

        /// <summary>
        /// JSON→XML(入力プロファイル情報取得)
        /// </summary>
        /// <param name="sendModel"></param>
        /// <returns></returns>
        public string CreateDataTagGetInputProfile(SendMessageModel sendModel)
        {
            // The response format goes inside the converted model's InputProfile member, while
            // Refresh is set on the converted model itself, so the two land at different levels of
            // the XML body.
            var cnvModel = new SendMsgGetInputProfileCnvModel();
            cnvModel.InputProfile.ResFormatKbn = sendModel.ResFormatKbn;
            cnvModel.Refresh = sendModel.InputProfileinfo.Refresh;
            var sendText = xmlCls.CreateModelToXmlString(cnvModel, false);
            sendText = xmlCls.SubstringDataTag(sendText);
            return sendText;
        }

        /// <summary>
        /// 入力プロファイル情報取得応答解析
        /// </summary>
        /// <param name="msgModel"></param>
        public ReceiveMessageModel GetParamInputProfile(MessageModel msgModel)
        {
            var retModel = new ReceiveMessageModel();
            var retInfo = xmlCls.GetXmlDataToModel<ReceiveMsgGetInputProfileCnvModel>(msgModel.Data);

            if (msgModel.Header.ResultKbn == MessageConst.MessageResultKbn.OK)
            {
                // Cdata means inline XML and anything else means file-referenced XML. A failed
                // conversion leaves InputProfiles null.
                if (retInfo.InputProfile.DataFormatKbn == MessageConst.MessageDataFormatKbn.Cdata)
                {
                    retModel.InputProfiles = xmlCls.GetXmlDataToModel<InputProfileRootModel>(retInfo.InputProfile.Value)?.InputProfiles;
                }
                else
                {
                    retModel.InputProfiles = xmlCls.GetReadFileXmlDataToModel<InputProfileRootModel>(retInfo.InputProfile.Value)?.InputProfiles;
                }
            }
            else
            {
                retModel.Error = retInfo.Error;
            }
            return retModel;
        }

        #endregion 入力プロファイル関連処理

        #region スペシャル版下生成処理
        /// <summary>
        /// スペシャル版下生成メッセージ作成
        /// </summary>
        /// <param name="mngModel"></param>
        /// <returns></returns>
        public SendMessageModel CreateSendMsgModelCreateSpecialPlate(ModelManagementModel mngModel)
        {
            // Builds the special plate request for the selected jobs. First throws
            // InvalidOperationException when SelectedJobs is empty, and when several jobs are
            // selected only the first JobId is sent.
            var sendModel = new SendMessageModel();
            sendModel.DeviceName = mngModel.DeviceRegisterInfo.DeviceName;
            sendModel.ParentMessageKbn = MessageConst.MessageKbn.CreateSpecialPlate;
            sendModel.MessageKbn = MessageConst.MessageKbn.CreateSpecialPlate;
            sendModel.JobId = mngModel.SelectedJobs.Select(m => m.JobId).First();
            // CompositionArea from the message arguments is carried as SpecialColorArea, and
            // AutoComposition is copied unchanged.
            sendModel.SpecialPlate = new SendMsgCreateSpecialPlateModel
            {
                SpecialColorArea = mngModel.MsgArgInfo.SpecialPlate.CompositionArea,
                AutoComposition = mngModel.MsgArgInfo.SpecialPlate.AutoComposition,
            };

            // Each density entry is copied into a new send model with its color code and density,
            // in the same order. An empty Density collection gives an empty list, not null; two
            // entries give a two-item list.
            var densities = new List<SendMsgCreateSpecialPlateDensityModel>();
            foreach (var density in mngModel.MsgArgInfo.SpecialPlate.Density)
            {
                densities.Add(new SendMsgCreateSpecialPlateDensityModel
                {
                    RLColorCode = density.RLColorCode,
                    Density = density.Density,
                });
            }
            sendModel.SpecialPlate.Densities = densities;
            return sendModel;
        }

        /// <summary>
        /// JSON→XML(スペシャル版下生成)
        /// </summary>
        /// <param name="sendModel"></param>
        /// <returns></returns>
        public string CreateDataTagCreateSpecialPlate(SendMessageModel sendModel)
        {
            // JobId is wrapped in a Job element, and the Densities list built by
            // CreateSendMsgModelCreateSpecialPlate is handed over as the same list object, not a
            // copy, so later changes to either are shared.
            var cnvModel = new SendMsgCreateSpecialPlateCnvModel
            {
                Job = new MsgTagJobModel
                {
                    JobId = sendModel.JobId,
                },
                Densities = sendModel.SpecialPlate.Densities,
                SpecialColorArea = sendModel.SpecialPlate.SpecialColorArea,
                AutoComposition = sendModel.SpecialPlate.AutoComposition,
            };
            
            // Same serialization step as the other request bodies: XML text from xmlCls, then
            // SubstringDataTag, whose result is returned.
            var sendText = xmlCls.CreateModelToXmlString(cnvModel, false);
            sendText = xmlCls.SubstringDataTag(sendText);
            return sendText;
        }

        #endregion スペシャル版下生成処理

    }
}
