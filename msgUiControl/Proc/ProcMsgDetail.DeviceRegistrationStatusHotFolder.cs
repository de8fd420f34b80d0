/*
 * Builds outgoing socket messages and turns their replies into screen arguments for several
 * operations: forced termination, deleting and saving device registrations (including a cutter
 * variant), looking up connected devices, reading device status, registering a hot-folder printer
 * and changing job attributes. For most operations the steps run in a fixed order. A
 * CreateSendMsgModel method first fills a SendMessageModel, setting ParentMessageKbn and
 * MessageKbn to the same kind. A CreateDataTag method then reads that model back, serializes a
 * converter model with xmlCls and trims it with SubstringDataTag. A GetParam method finally
 * deserializes the reply's Data into a ReceiveMessageModel. The save and delete replies also
 * update the class-level deviceRegisterInfos cache, matching entries by DeviceName.
 */
using System.Collections.Generic;

using cmnDataClassBases.Const;
using cmnDataClassBases.Model;

using cmnUiBases.Cls;
using cmnUiBases.Const;
using cmnUiBases.Model;
using cmnUiBases.MsgModel;

namespace msgUiControl.Proc {
    /// <summary>Socket通信が必要な機能のUIプロセスクラスです。</summary>
    public partial class ProcMsgDetail {
        #region 強制終了
        /// <summary>
        /// 受信情報から画面へ渡す引数を作成します。
        /// </summary>
        /// <param name="msgModel">受信情報モデル</param>
        /// <returns>受信後情報モデル</returns>
        public ReceiveMessageModel GetParamForcedTerminate(MessageModel msgModel) {
            // Forced termination has no send step here; only the reply is parsed, and the only
            // value handed on is its error.
            ReceiveMessageModel result = new ReceiveMessageModel();
            ReceiveMsgForcedTerminateCnvModel cnvModel = xmlCls.GetXmlDataToModel<ReceiveMsgForcedTerminateCnvModel>(msgModel.Data);
            // The null-conditional means a Data payload that deserializes to null yields a result
            // whose Error is null, instead of throwing.
            result.Error = cnvModel?.Error;

            return result;
        }
        #endregion
        #region 装置登録情報削除
        /// <summary>
        /// 装置登録情報削除送信モデルを作成します。
        /// </summary>
        /// <param name="msgInfo">装置登録情報削除情報</param>
        /// <returns>送信情報モデル</returns>
        public SendMessageModel CreateSendMsgModelDeleteDeviceRegisterInfo(SendMsgDeleteDeviceRegisterInfoModel msgInfo) {
            // Only DeviceName is carried, because CreateDataTagDeleteDeviceRegisterInfo later
            // reads that single field back from this model.
            SendMessageModel result = new SendMessageModel();
            result.DeviceName = msgInfo.DeviceName;
            result.ParentMessageKbn = MessageConst.MessageKbn.DeleteDeviceRegisterInfo;
            result.MessageKbn = MessageConst.MessageKbn.DeleteDeviceRegisterInfo;

            return result;
        }

        /// <summary>
        /// 装置登録情報削除に渡すデータタグを作成します。
        /// </summary>
        /// <param name="sendModel">送信情報モデル</param>
        /// <returns>XMLデータタグ</returns>
        public string CreateDataTagDeleteDeviceRegisterInfo(SendMessageModel sendModel) {
            // Wraps the name in the delete converter model so that the serializer produces the
            // element layout that message kind expects.
            SendMsgDeleteDeviceRegisterInfoCnvModel deleteCnvModel = new SendMsgDeleteDeviceRegisterInfoCnvModel {
                DeviceName = sendModel.DeviceName,
             };

            // Every CreateDataTag method in this class ends with the same two steps: serialize
            // with the flag false, then cut the text down with SubstringDataTag to the data tag
            // the doc comments describe.
            string xml = xmlCls.CreateModelToXmlString(deleteCnvModel, false);
            xml = xmlCls.SubstringDataTag(xml);

            return xml;
        }

        /// <summary>
        /// 受信情報から画面へ渡す引数を作成します。
        /// </summary>
        /// <param name="msgModel">受信情報モデル</param>
        /// <returns>受信後情報モデル</returns>
        public ReceiveMessageModel GetParamDeleteDeviceRegisterInfo(MessageModel msgModel) {
            ReceiveMessageModel result = new ReceiveMessageModel();
            // cnvModel is dereferenced without a null check here, so the reply Data must
            // deserialize to a model.
            ReceiveMsgDeleteDeviceRegisterInfoCnvModel cnvModel = xmlCls.GetXmlDataToModel<ReceiveMsgDeleteDeviceRegisterInfoCnvModel>(msgModel.Data);

            // The cache is changed only when the reply has no error and the list has already been
            // created; otherwise the removal is skipped.
            if (cnvModel.Error == null && deviceRegisterInfos != null) {
                // Find returns the first entry with the reply's DeviceName, or null when there is
                // none. Remove(null) then finds nothing and leaves the list unchanged. If several
                // entries share the name, only the first is removed.
                deviceRegisterInfos.Remove(deviceRegisterInfos.Find(m => m.DeviceName == cnvModel.DeviceName));
            }

            result.Error = cnvModel.Error;

            return result;
        }
        #endregion
        #region 装置登録情報保存
        /// <summary>
        /// 装置登録情報保存送信モデルを作成します。
        /// </summary>
        /// <param name="msgInfo">装置登録情報保存情報</param>
        /// <returns>送信情報モデル</returns>
        public SendMessageModel CreateSendMsgModelSaveDeviceRegisterInfo(SendMsgSaveDeviceRegisterInfoModel msgInfo) {
            SendMessageModel result = new SendMessageModel();
            // The send-level DeviceName stays empty; the device name travels inside
            // SaveDeviceRegisterInfo, where CreateDataTagSaveDeviceRegisterInfo reads it.
            result.DeviceName = string.Empty;
            result.ParentMessageKbn = MessageConst.MessageKbn.SaveDeviceRegisterInfo;
            result.MessageKbn = MessageConst.MessageKbn.SaveDeviceRegisterInfo;
            result.SaveDeviceRegisterInfo = msgInfo;

            return result;
        }

        /// <summary>
        /// 装置登録情報保存送信モデルを作成します。
        /// </summary>
        /// <param name="msgInfo">装置登録情報保存情報</param>
        /// <returns>送信情報モデル</returns>
        public SendMessageModel CreateSendMsgModelSaveCutterDeviceRegisterInfo(SendMsgSaveDeviceRegisterInfoModel msgInfo) {
            SendMessageModel result = new SendMessageModel();
            // This takes the same input type as the normal save, but its message kind must be
            // paired with CreateDataTagSaveCutterDeviceRegisterInfo, which reads the cutter fields
            // of that input.
            result.DeviceName = string.Empty;
            result.ParentMessageKbn = MessageConst.MessageKbn.SaveCutterDeviceRegisterInfo;
            result.MessageKbn = MessageConst.MessageKbn.SaveCutterDeviceRegisterInfo;
            result.SaveDeviceRegisterInfo = msgInfo;

            return result;
        }

        /// <summary>
        /// 装置登録情報保存に渡すデータタグを作成します。
        /// </summary>
        /// <param name="sendModel">送信情報モデル</param>
        /// <returns>XMLデータタグ</returns>
        public string CreateDataTagSaveDeviceRegisterInfo(SendMessageModel sendModel) {
            // ResFormat is mapped through MessageConst.Id, and the interface enum is sent as its
            // int value. DeviceId and DeviceName are copied from SaveDeviceRegisterInfo, which
            // must be non-null.
            SendMsgSaveDeviceRegisterInfoCnvModel saveCnvModel = new SendMsgSaveDeviceRegisterInfoCnvModel {
                 DeviceRegisterInfo = new MsgTagSaveDeviceRegisterInfoModel {
                    ResFormat = MessageConst.Id(sendModel.SaveDeviceRegisterInfo.ResFormat),
                    DeviceId = sendModel.SaveDeviceRegisterInfo.DeviceId,
                },
                DeviceName = sendModel.SaveDeviceRegisterInfo.DeviceName,
                Interface = (int)sendModel.SaveDeviceRegisterInfo.InterFaceKbn,
            };

            string xml = xmlCls.CreateModelToXmlString(saveCnvModel, false);
            xml = xmlCls.SubstringDataTag(xml);

            return xml;
        }

        /// <summary>
        /// 装置登録情報保存に渡すデータタグを作成します。
        /// </summary>
        /// <param name="sendModel">送信情報モデル</param>
        /// <returns>XMLデータタグ</returns>
        public string CreateDataTagSaveCutterDeviceRegisterInfo(SendMessageModel sendModel) {
            // Builds the same shape as the normal save, but fills the ID, interface and size from
            // the Cutter-prefixed fields, under the CutterDeviceRegisterInfo and CutterInterFace
            // elements.
            SendMsgSaveCutterDeviceRegisterInfoCnvModel saveCnvModel = new SendMsgSaveCutterDeviceRegisterInfoCnvModel {
                DeviceName = sendModel.SaveDeviceRegisterInfo.DeviceName,
                CutterDeviceRegisterInfo = new MsgTagSaveDeviceRegisterInfoModel {
                    ResFormat = MessageConst.Id(sendModel.SaveDeviceRegisterInfo.ResFormat),
                    DeviceId = sendModel.SaveDeviceRegisterInfo.CutterDiviceId,
                },
                CutterInterFace = (int)sendModel.SaveDeviceRegisterInfo.CutterInterFaceKbn,
                SizeId = sendModel.SaveDeviceRegisterInfo.CutterSizeId,
            };

            string xml = xmlCls.CreateModelToXmlString(saveCnvModel, false);
            xml = xmlCls.SubstringDataTag(xml);

            return xml;
        }

        /// <summary>
        /// 受信情報から画面へ渡す引数を作成します。
        /// </summary>
        /// <param name="msgModel">受信情報モデル</param>
        /// <returns>受信後情報モデル</returns>
        public ReceiveMessageModel GetParamSaveDeviceRegisterInfo(MessageModel msgModel) {
            ReceiveMessageModel result = new ReceiveMessageModel();
            ReceiveMsgSaveDeviceRegisterInfoCnvModel cnvModel = xmlCls.GetXmlDataToModel<ReceiveMsgSaveDeviceRegisterInfoCnvModel>(msgModel.Data);

            // Starts empty so that the result always holds a list, even when the reply failed or
            // carried no registration.
            List<DeviceRegisterInfoModel> savedInfos = new List<DeviceRegisterInfoModel>();
            if (msgModel.Header.ResultKbn == MessageConst.MessageResultKbn.OK) {
                if (cnvModel.DeviceRegisterInfo != null) {
                    // For the Cdata format, Value holds the XML text itself and is parsed
                    // directly. For any other format, Value is handed to GetReadFileXmlDataToModel
                    // instead. At most one entry is added.
                    if(cnvModel.DeviceRegisterInfo.DataFormatKbn == MessageConst.MessageDataFormatKbn.Cdata) {
                        savedInfos.Add(xmlCls.GetXmlDataToModel<DeviceRegisterInfoModel>(cnvModel.DeviceRegisterInfo.Value));
                    } else {
                        savedInfos.Add(xmlCls.GetReadFileXmlDataToModel<DeviceRegisterInfoModel>(cnvModel.DeviceRegisterInfo.Value));
                    }
                }
            }
            result.DeviceRegisterInfos = savedInfos;

            // The cache is touched only for an OK reply. The list is created on first use, so a
            // save can fill it even when no earlier load created it.
            if(msgModel.Header.ResultKbn == MessageConst.MessageResultKbn.OK) {
                if (this.deviceRegisterInfos == null) {
                    this.deviceRegisterInfos = new List<DeviceRegisterInfoModel>();
                }

                foreach (DeviceRegisterInfoModel add in savedInfos) {
                    // This is an upsert keyed on DeviceName. An existing entry with the same name
                    // is removed and the new one appended, so the updated device moves to the end.
                    // Example: cache [A, B] with a saved B2 named like B becomes [A, B2].
                    DeviceRegisterInfoModel update = this.deviceRegisterInfos.Find(m => m.DeviceName == add.DeviceName);
                    if (update != null) {
                        this.deviceRegisterInfos.Remove(update);
                    }
                    this.deviceRegisterInfos.Add(add);
                }
            }

            // Error is copied whatever the result code, even when no registration was parsed.
            result.Error = cnvModel.Error;

            return result;
        }
        #endregion
        #region 接続機器情報取得
        /// <summary>
        /// 接続機器情報取得送信モデルを作成します。
        /// </summary>
        /// <param name="msgInfo">接続機器情報取得情報</param>
        /// <returns>送信情報モデル</returns>
        public SendMessageModel CreateSendMsgModelGetConnectionDeviceInfo(SendMsgGetConnectionDeviceInfoModel msgInfo) {
            // The request's DeviceName is empty; the address and interface to look up travel in
            // ConnectionDeviceInfo instead.
            SendMessageModel result = new SendMessageModel();
            result.DeviceName = string.Empty;
            result.ParentMessageKbn = MessageConst.MessageKbn.GetConnectionDeviceInfo;
            result.MessageKbn = MessageConst.MessageKbn.GetConnectionDeviceInfo;
            result.ConnectionDeviceInfo = msgInfo;

            return result;
        }

        /// <summary>
        /// 接続機器情報取得に渡すデータタグを作成します。
        /// </summary>
        /// <param name="sendModel">送信情報モデル</param>        
        /// <returns>XMLデータタグ</returns>
        public string CreateDataTagGetConnectionDeviceInfo(SendMessageModel sendModel) {
            // ResFormat is sent as an empty string, and the address is copied from the request.
            SendMsgGetConnectionDeviceInfoCnvModel getInfoCnvModel = new SendMsgGetConnectionDeviceInfoCnvModel {
                ConnectionDeviceInfo = new SendMsgTagConnectionDeviceInfoModel {
                    ResFormat = string.Empty,
                    Address = sendModel.ConnectionDeviceInfo.Address,
                },
        };
            // With UNDEFINED, Interface is left as the converter model initializes it rather than
            // being mapped through OutPortConst.Id.
            if (sendModel.ConnectionDeviceInfo.Interface != OutPortConst.InterFaceKbn.UNDEFINED) {
                getInfoCnvModel.ConnectionDeviceInfo.Interface = OutPortConst.Id(sendModel.ConnectionDeviceInfo.Interface);
            }

            string xml = xmlCls.CreateModelToXmlString(getInfoCnvModel, false);
            xml = xmlCls.SubstringDataTag(xml);

            return xml;
        }

        /// <summary>
        /// 受信情報から画面へ渡す引数を作成する。
        /// </summary>
        /// <param name="msgModel">受信情報モデル</param>
        /// <returns>受信後情報モデル</returns>
        public ReceiveMessageModel GetParamConnectionDeviceInfo(MessageModel msgModel) {
            ReceiveMessageModel result = new ReceiveMessageModel();
            ReceiveMsgGetConnectionDeviceInfoCnvModel cnvModel = xmlCls.GetXmlDataToModel<ReceiveMsgGetConnectionDeviceInfoCnvModel>(msgModel.Data);

            // Both lists start empty, so the screen receives empty lists when the reply is not OK
            // or has no ConnectionDeviceInfo tag.
            List<ConnectionDeviceModel> connectionDeviceInfos = new List<ConnectionDeviceModel>();
            List<ConnectionCutterDeviceModel> connectionCutDeviceInfos = new List<ConnectionCutterDeviceModel>();
            if (msgModel.Header.ResultKbn == MessageConst.MessageResultKbn.OK && cnvModel.ConnectionDeviceInfo != null) {
                // Unlike the status and save replies, Value is always parsed as inline XML; there
                // is no branch on DataFormatKbn. Printer and cutter devices both come from this
                // one parsed model.
                ConnectionDeviceInfoModel readDeviceInfo = xmlCls.GetXmlDataToModel<ConnectionDeviceInfoModel>(cnvModel.ConnectionDeviceInfo.Value);
                connectionDeviceInfos = readDeviceInfo.Devices;
                connectionCutDeviceInfos = readDeviceInfo.CutDevices;
            }
            result.ConnectionDeviceInfos = connectionDeviceInfos;
            result.ConnectionCutterDeviceInfos = connectionCutDeviceInfos;

            result.Error = cnvModel.Error;

            return result;
        }
        #endregion
        #region 装置状態取得
        /// <summary>
        /// 装置状態取得送信モデルを作成する。
        /// </summary>
        /// <param name="mngModel">管理モデル</param>
        /// <returns>送信情報モデル</returns>
        public SendMessageModel CreateSendMsgModelGetDeviceStatus(ModelManagementModel mngModel) {
            SendMessageModel result = new SendMessageModel();
            // The target device is taken from the management model's registration, so
            // DeviceRegisterInfo must be set.
            result.DeviceName = mngModel.DeviceRegisterInfo.DeviceName;
            result.ParentMessageKbn = MessageConst.MessageKbn.GetDeviceStatus;
            result.MessageKbn = MessageConst.MessageKbn.GetDeviceStatus;

            return result;
        }

        /// <summary>
        /// 装置状態取得データタグを作成する。
        /// </summary>
        /// <param name="sendModel">送信情報モデル</param>
        /// <returns>XMLデータタグ</returns>
        public string CreateDataTagGetDeviceStatus(SendMessageModel sendModel) {
            SendMsgGetDeviceStatusCnvModel cnvModel = new SendMsgGetDeviceStatusCnvModel();
            // This relies on the converter model's constructor having created Status; nothing here
            // allocates it.
            cnvModel.Status.DeviceName = sendModel.DeviceName;
            // The requested reply format comes from the application's start-up setting,
            // StartInfo.UnitUi.MsgDataFormat. GetParamGetDeviceStatus then branches on the
            // DataFormatKbn that the reply reports.
            cnvModel.Status.ResFormatKbn = StartInfo.UnitUi.MsgDataFormat;

            string xml = xmlCls.CreateModelToXmlString(cnvModel, false);
            xml = xmlCls.SubstringDataTag(xml);

            return xml;
        }

        /// <summary>
        /// 受信情報から画面へ渡す引数を作成する。
        /// </summary>
        /// <param name="msgModel">受信情報モデル</param>
        /// <returns>受信後情報モデル</returns>
        public ReceiveMessageModel GetParamGetDeviceStatus(MessageModel msgModel) {
            ReceiveMessageModel result = new ReceiveMessageModel();

            //受信情報からCDATAタグ内のデータを取得する。
            ReceiveMsgGetDeviceStatusCnvModel cnvModel = xmlCls.GetXmlDataToModel<ReceiveMsgGetDeviceStatusCnvModel>(msgModel.Data);

            // Unlike most parsers here, exactly one of the outcomes is filled. On OK, DeviceStatus
            // is set and Error is left unset. Otherwise only Error is set and DeviceStatus is left
            // unassigned.
            if (msgModel.Header.ResultKbn == MessageConst.MessageResultKbn.OK) {
                //データ形式がXMLか
                if (cnvModel.Status.DataFormatKbn == MessageConst.MessageDataFormatKbn.Cdata) {
                    result.DeviceStatus = xmlCls.GetXmlDataToModel<DeviceStatusModel>(cnvModel.Status.Value);
                } else {
                    // A non-Cdata Value is read through the file-reading deserializer instead of
                    // being parsed as inline XML.
                    result.DeviceStatus = xmlCls.GetReadFileXmlDataToModel<DeviceStatusModel>(cnvModel.Status.Value);
                }
            } else {
                result.Error = cnvModel.Error;
            }

            return result;
        }
        #endregion
        #region ホットフォルダー機能-機能設定列クリック時 プリンター登録
        /// <summary>
        /// ホットフォルダープリンター登録送信モデルを作成する。
        /// </summary>
        /// <param name="mngModel">管理モデル</param>
        /// <returns>送信情報モデル</returns>
        public SendMessageModel CreateSendMsgModelCreateHotFolderPrinter(ModelManagementModel mngModel) {
            SendMessageModel result = new SendMessageModel();
            // The message is addressed to the registered device, while the hot-folder payload
            // takes its DeviceName from MsgArgInfo.HotFolderCreateRemove, so the two names can
            // differ.
            result.DeviceName = mngModel.DeviceRegisterInfo.DeviceName;

            result.ParentMessageKbn = MessageConst.MessageKbn.CreateHotFolderPrinter;
            result.MessageKbn = MessageConst.MessageKbn.CreateHotFolderPrinter;
            result.CreateHotFolder = new SendMsgCreateHotFolderPrinterCnvModel {
                 FavoriteName = mngModel.MsgArgInfo.HotFolderCreateRemove.FavoriteName,
                DeviceName = mngModel.MsgArgInfo.HotFolderCreateRemove.DeviceName,
            };

            return result;
        }
        /// <summary>
        /// ホットフォルダープリンター登録送信モデルを作成する。
        /// </summary>
        /// <param name="msgInfo">ホットフォルダープリンター登録情報</param>
        /// <returns>送信情報モデル</returns>
        public SendMessageModel CreateSendMsgModelCreateHotFolderPrinter(SendMsgCreateHotFolderPrinterModel msgInfo) {
            SendMessageModel result = new SendMessageModel();
            // This overload uses msgInfo.DeviceName both for the address and for the payload.
            // Apart from that it builds the same message as the management-model overload.
            result.DeviceName = msgInfo.DeviceName;

            result.ParentMessageKbn = MessageConst.MessageKbn.CreateHotFolderPrinter;
            result.MessageKbn = MessageConst.MessageKbn.CreateHotFolderPrinter;
            result.CreateHotFolder = new SendMsgCreateHotFolderPrinterCnvModel {
                FavoriteName = msgInfo.FavoriteName,
                DeviceName = msgInfo.DeviceName,
            };

            return result;
        }
        /// <summary>
        /// ホットフォルダープリンター登録送信データを作成する。
        /// </summary>
        /// <param name="sendModel">送信情報モデル</param>
        /// <returns>XMLデータタグ</returns>
        public string CreateDataTagCreateHotFolderPrinter(SendMessageModel sendModel) {
            // The payload is copied field by field into a fresh converter model before
            // serialization, so CreateHotFolder must have been set by one of the two send-model
            // overloads.
            SendMsgCreateHotFolderPrinterCnvModel createCnvModel = new SendMsgCreateHotFolderPrinterCnvModel {
                FavoriteName = sendModel.CreateHotFolder.FavoriteName,
                DeviceName = sendModel.CreateHotFolder.DeviceName,
            };

            string xml = xmlCls.CreateModelToXmlString(createCnvModel, false);
            xml = xmlCls.SubstringDataTag(xml);

            return xml;
        }
        /// <summary>
        /// 受信情報から画面へ渡す引数を作成する。
        /// </summary>
        /// <param name="msgModel">受信情報モデル</param>
        /// <returns>受信後情報モデル</returns>
        public ReceiveMessageModel GetParamCreateHotFolderPrinter(MessageModel msgModel) {
            ReceiveMessageModel result = new ReceiveMessageModel();

            //受信情報からCDATAタグ内のデータを取得する。
            ReceiveMsgCreateHotFolderPrinterCnvModel cnvModel = xmlCls.GetXmlDataToModel<ReceiveMsgCreateHotFolderPrinterCnvModel>(msgModel.Data);

            // The whole reply converter model is passed to the screen through CreataeHotFolder, as
            // the property is named. The null-conditional keeps a null parse from throwing when
            // Error is read.
            result.CreataeHotFolder = cnvModel;
            result.Error = cnvModel?.Error;
            return result;
        }
        #endregion
        #region ジョブ属性変更送信
        /// <summary>
        /// ジョブ属性変更送信モデルを作成する。
        /// </summary>
        /// <param name="mngModel">管理モデル</param>
        /// <returns>送信情報モデル</returns>
        public SendMessageModel CreateSendMsgModelJobAttributeChange(ModelManagementModel mngModel) {
            SendMessageModel result = new SendMessageModel();
            result.DeviceName = mngModel.DeviceRegisterInfo.DeviceName;

            result.ParentMessageKbn = MessageConst.MessageKbn.JobAttributeChange;
            result.MessageKbn = MessageConst.MessageKbn.JobAttributeChange;

            // The change arguments are kept whole so that CreateDataTagJobAttributeChange can read
            // them back. JobIds holds just the one job being changed.
            result.JobAttributeChange = mngModel.MsgArgInfo.JobAttributeChange;
            result.JobIds = new List<string> { mngModel.MsgArgInfo.JobAttributeChange.JobID };

            return result;
        }

        /// <summary>
        /// ジョブ属性変更送信データを作成する。
        /// </summary>
        /// <param name="sendModel">送信情報モデル</param>
        /// <returns>XMLデータタグ</returns>
        public string CreateDataTagJobAttributeChange(SendMessageModel sendModel) {
            // This is returned unchanged, as an empty string, when JobClass matches none of the
            // five cases below.
            string xml = string.Empty;

            MsgArgJobAttributeChangeModel jobInfo = sendModel.JobAttributeChange;

            //UVモードモデルの作成
            UvModeModel uvMode = null;
            // Stays null when no UV settings were given. Several fields are copied into
            // differently named targets, such as BottomClearPrinting into
            // BottomClearPrintingValue. Full colour, single colour and special colour all use it.
            if (jobInfo.UvInfo != null) {
                uvMode = new UvModeModel {
                    FeedNo = jobInfo.UvInfo.FeedNo,
                    UvIrradiation = jobInfo.UvInfo.UvIrradiation,
                    UvIrradiationDetail = jobInfo.UvInfo.UvIrradiationDetail,
                    UvGloss = jobInfo.UvInfo.UvGloss,
                    BottomClearPrintingValue = jobInfo.UvInfo.BottomClearPrinting,
                    UvPrintTimesValue = jobInfo.UvInfo.UvPrintTimes,
                    UvIrradiationTimesValue = jobInfo.UvInfo.UvIrradiationTimes,
                    UvIlluminations = jobInfo.UvInfo.UvIlluminations,
                };
            }
            //TextureMakerモデルの作成
            TextureMaker textureMaker = null;
            // Stays null when no texture settings were given, and only the texture maker case uses
            // it. The shade plate case uses neither this nor uvMode.
            if (jobInfo.TextureMaker != null) {
                textureMaker = new TextureMaker {
                    FeedNo = jobInfo.TextureMaker.FeedNo,
                    TextureMode = jobInfo.TextureMaker.TextureMode,
                    UvDimansionTimes = jobInfo.TextureMaker.UvDimansionTimes,
                    UvDimansionSlant = jobInfo.TextureMaker.UvDimansionSlant,
                    UvDimansionOutputOrder = jobInfo.TextureMaker.UvDimansionOutputOrder,
                    HistogramEqualization = jobInfo.TextureMaker.HistogramEqualization,
                    UvDimensionBraille = jobInfo.TextureMaker.UvDimensionBraille,
                    UvDimensionBrailleOutputWhite = jobInfo.TextureMaker.UvDimensionBrailleOutputWhite,
                };
            }

            switch (jobInfo.JobClass) {
                case JobClassConst.JobClass.FULL_COLOR:
                    // For full colour, only the UV mode is sent as changed content.
                    SendMsgJobAttributeChangeFullColorModel fullColor = new SendMsgJobAttributeChangeFullColorModel {
                        JobClass = jobInfo.JobClass,
                        Job = new MsgTagJobModel {
                            JobId = jobInfo.JobID,
                        },
                        ContentsOfChange = new ContentsOfChangeFullColorModel {
                            UvMode = uvMode,
                        },
                    };
                    xml = xmlCls.CreateModelToXmlString(fullColor, false);
                    xml = xmlCls.SubstringDataTag(xml);
                    break;
                //モノカラー
                case JobClassConst.JobClass.SINGLE_COLOR:
                    SendMsgJobAttributeChangeMonoColorModel monoColor = new SendMsgJobAttributeChangeMonoColorModel {
                        JobClass = jobInfo.JobClass,
                        Job = new MsgTagJobModel {
                            JobId = jobInfo.JobID,
                        },
                        ContentsOfChange = new ContentsOfChangeMonoColorModel {
                            MonoColorReplacementSrcColor = jobInfo.MonoSrcColor,
                            MonoColorReplacementInkCodes = new List<int>(jobInfo.MonoInkCodes),
                            UvMode = uvMode,
                        },
                    };
                    xml = xmlCls.CreateModelToXmlString(monoColor, false);
                    xml = xmlCls.SubstringDataTag(xml);
                    break;
                //特色
                case JobClassConst.JobClass.SPECIAL:
                    // For a special colour, the colour code and the composition densities are sent
                    // together with the shared UV mode.
                    SendMsgJobAttributeChangeSpecialPlateModel specialPlate = new SendMsgJobAttributeChangeSpecialPlateModel {
                        JobClass = jobInfo.JobClass,
                        Job = new MsgTagJobModel {
                            JobId = jobInfo.JobID,
                        },
                        ContentsOfChange = new ContentsOfChangeSpecialPlateModel {
                            ColorCode = jobInfo.SpecialColor,
                            SpecialColorCompositionDensities = jobInfo.Densities,
                            UvMode = uvMode,
                        },
                    };
                    xml = xmlCls.CreateModelToXmlString(specialPlate, false);
                    xml = xmlCls.SubstringDataTag(xml);
                    break;
                //陰プレート
                case JobClassConst.JobClass.SHADE_PLATE:
                    // A shade plate sends no ContentsOfChange, only the feed number.
                    SendMsgJobAttributeChangeShadePlateModel shadeColor = new SendMsgJobAttributeChangeShadePlateModel {
                        JobClass = jobInfo.JobClass,
                        Job = new MsgTagJobModel {
                            JobId = jobInfo.JobID,
                        },
                        FeedNo = jobInfo.FeedNo ?? 1,
                    };
                    xml = xmlCls.CreateModelToXmlString(shadeColor, false);
                    xml = xmlCls.SubstringDataTag(xml);
                    break;
                //テクスチャメーカー
                case JobClassConst.JobClass.TEXTURE_MAKER:
                    SendMsgJobAttributeChangeTextureMakerModel textureMakerModel = new SendMsgJobAttributeChangeTextureMakerModel {
                        JobClass = jobInfo.JobClass,
                        Job = new MsgTagJobModel {
                            JobId = jobInfo.JobID,
                        },
                        ContentsOfChange = new ContentsOfChangeTextureMakerColorModel {
                            TextureMaker = textureMaker,
                        }
                    };
                    xml = xmlCls.CreateModelToXmlString(textureMakerModel, false);
                    xml = xmlCls.SubstringDataTag(xml);
                    break;
            }

            return xml;
        }
        #endregion
    }
}
