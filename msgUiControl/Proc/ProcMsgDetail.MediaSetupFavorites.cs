/*
 * Builds outgoing request models and XML data fragments, and parses reply XML, for several message
 * kinds: special plate jobs, media names, device setup, remarks fixed info, favorites and
 * environment settings. Most kinds follow three steps. A CreateSendMsgModel method fills a
 * SendMessageModel with the message kinds and, for most requests, the response format from
 * startInfo. A CreateDataTag method copies that model into a conversion model, serializes it with
 * xmlCls and trims the surrounding tags with SubstringDataTag. A GetParam method deserializes
 * msgModel.Data and copies the results into a ReceiveMessageModel. Most reply handlers read the
 * payload only when the header result is OK and copy the Error otherwise. A payload marked Cdata
 * is parsed inline; any other format is handed to a file-reading parser or reader.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using cmnDataClassBases.Cls;
using cmnDataClassBases.Extension;
using cmnDataClassBases.Model;
using cmnUiBases.Const;
using cmnUiBases.Model;
using cmnUiBases.MsgModel;
using cmnUiBases.Util;

namespace msgUiControl.Proc
{
    /// <summary>
    /// ﾒｯｾｰｼﾞの一時的な詳細解析や詳細作成を行う処理
    /// </summary>
    public partial class ProcMsgDetail
    {
        #region 指定ﾒﾃﾞｨｱ取得
        /// <summary>
        /// 指定ﾒｯｾｰｼﾞ受信時の処理
        /// </summary>
        /// <param name="msgModel">ﾒｯｾｰｼﾞ情報</param>
        public ReceiveMessageModel GetParamCreateSpecialPlate(MessageModel msgModel)
        {
            // Does not check the header result, so job IDs and Error are both filled from whatever
            // the reply contains.
            ReceiveMessageModel retParam = new ReceiveMessageModel();

            // XMLを解析する
            ReceiveMsgCreateSpecialPlateCnvModel cnvReceiveParam = this.xmlCls.GetXmlDataToModel<ReceiveMsgCreateSpecialPlateCnvModel>(
                msgModel.Data);

            // 処理ﾃﾞｰﾀの取得
            if (cnvReceiveParam.Jobs.IsNotEmpty())
            {
                // The IsNotEmpty check around this loop skips it when there are no Job elements,
                // which leaves ReceiveJobIds as the model created it.
                foreach (MsgTagJobModel Job in cnvReceiveParam.Jobs)
                {
                    // IDs are appended in document order and duplicates are kept, so three Job
                    // elements with IDs 5, 7, 5 give the list 5, 7, 5.
                    retParam.ReceiveJobIds.Add(Job.JobId);
                }
            }

            // ｴﾗｰ情報設定
            retParam.Error = cnvReceiveParam.Error;

            // Error is copied on success as well, so the caller has to inspect it to tell success
            // from failure.
            return retParam;
        }
        #endregion

        #region ﾒﾃﾞｨｱ名取得
        /// <summary>
        /// ﾒﾃﾞｨｱ名取得情報作成
        /// </summary>
        /// <returns>ﾒﾃﾞｨｱ名取得送信情報</returns>
        public SendMessageModel CreateSendMsgModelGetMediaName()
        {
            // Media name retrieval has no parameters other than its kind and the response format;
            // the parent kind and the own kind are the same because this request stands alone.
            SendMessageModel retModel = new SendMessageModel();

            // ﾒｯｾｰｼﾞ区分
            retModel.ParentMessageKbn = MessageConst.MessageKbn.GetMediaName;
            retModel.MessageKbn = MessageConst.MessageKbn.GetMediaName;

            // 表示ﾃﾞｰﾀ形式区分
            retModel.ResFormatKbn = this.startInfo.UnitUi.MsgDataFormat;

            return retModel;
        }

        /// <summary>
        /// ﾒﾃﾞｨｱ名取得情報にXMLﾃﾞｰﾀの生成
        /// </summary>
        /// <param name="sendModel">送信ﾃﾞｰﾀ</param>
        /// <returns>XML文字列</returns>
        public string CreateDataTagGetMediaName(SendMessageModel sendModel)
        {
            // MediaName is written to right after construction, so this relies on the conversion
            // model creating that member; otherwise a NullReferenceException is thrown here.
            SendMsgGetMediaNameCnvModel cnvSendParam = new SendMsgGetMediaNameCnvModel();

            // 出力しないﾌﾟﾛﾊﾟﾃｨを役割が同じプロパティから設定
            cnvSendParam.MediaName.ResFormatKbn = sendModel.ResFormatKbn;

            // The false argument keeps the XML declaration; SubstringDataTag then drops it with
            // the outer element. The caller receives only the inner data fragment to place inside
            // its own message body.
            string root = this.xmlCls.CreateModelToXmlString<SendMsgGetMediaNameCnvModel>(cnvSendParam, false);

            // 前後のﾀｸﾞを取り除く
            root = this.xmlCls.SubstringDataTag(root);

            // The result is a fragment, not a complete document, and is meant to be placed inside
            // a larger message body by the caller.
            return root;
        }

        /// <summary>
        /// ﾒｯｾｰｼﾞ受信時の処理
        /// </summary>
        /// <param name="msgModel">ﾒｯｾｰｼﾞ情報</param>
        public ReceiveMessageModel GetParamGetMediaName(MessageModel msgModel)
        {
            // The reply is deserialized before the result check so that Error is available on the
            // failure path.
            ReceiveMessageModel retParam = new ReceiveMessageModel();

            // XMLを解析する
            ReceiveMsgGetMediaNameCnvModel cnvReceiveParam = this.xmlCls.GetXmlDataToModel<ReceiveMsgGetMediaNameCnvModel>(
                msgModel.Data);

            // On a non-OK result only Error is set and MediaNames keeps its default from
            // ReceiveMessageModel.
            if (msgModel.Header.ResultKbn == MessageConst.MessageResultKbn.OK)
            {
                // Cdata means Value holds the XML text itself; the null-conditional makes a null
                // parse result give null MediaNames instead of throwing.
                if (cnvReceiveParam.MediaName.DataFormatKbn == MessageConst.MessageDataFormatKbn.Cdata)
                {
                    retParam.MediaNames = this.xmlCls.GetXmlDataToModel<MediaNameRootModel>(
                        cnvReceiveParam.MediaName.Value)?.MediaNames;
                }
                else
                {
                    // Any format other than Cdata treats Value as the location of a file that
                    // holds the XML, and it is parsed with the file-reading variant.
                    retParam.MediaNames = this.xmlCls.GetReadFileXmlDataToModel<MediaNameRootModel>(
                        cnvReceiveParam.MediaName.Value)?.MediaNames;
                }
            }
            else
            {
                retParam.Error = cnvReceiveParam.Error;
            }

            return retParam;
        }
        #endregion

        #region 装置ｾｯﾄｱｯﾌﾟ情報取得
        /// <summary>
        /// 装置ｾｯﾄｱｯﾌﾟ情報取得送信ﾃﾞｰﾀ生成
        /// </summary>
        /// <param name="deviceNames">装置名(可変長)</param>
        /// <returns>装置ｾｯﾄｱｯﾌﾟ情報取得送信情報</returns>
        public SendMessageModel CreateSendMsgModelGetDeviceSetup(List<string> deviceNames)
        {
            // The list is stored by reference, so later edits by the caller to deviceNames also
            // change this request until it is serialized.
            SendMessageModel retModel = new SendMessageModel();

            // ﾒｯｾｰｼﾞ区分
            retModel.ParentMessageKbn = MessageConst.MessageKbn.GetDeviceSetup;
            retModel.MessageKbn = MessageConst.MessageKbn.GetDeviceSetup;

            // 装置名
            retModel.DeviceNames = deviceNames;

            // 表示ﾃﾞｰﾀ形式区分
            retModel.ResFormatKbn = this.startInfo.UnitUi.MsgDataFormat;

            return retModel;
        }

        /// <summary>
        /// 装置ｾｯﾄｱｯﾌﾟ情報取得情報にXMLﾃﾞｰﾀの生成
        /// </summary>
        /// <param name="sendModel">送信ﾃﾞｰﾀ</param>
        /// <returns>XML文字列</returns>
        public string CreateDataTagGetDeviceSetup(SendMessageModel sendModel)
        {
            // 送信ﾃﾞｰﾀの作成
            SendMsgGetDeviceSetupCnvModel cnvSendParam = new SendMsgGetDeviceSetupCnvModel();
            // DeviceSetups is always created, so null or empty DeviceNames still yields a valid
            // model with no DeviceSetup elements; for example, names A and B give two elements in
            // that order.
            cnvSendParam.DeviceSetups = new List<MsgTagDeviceSetupModel>();
            if (sendModel.DeviceNames.IsNotEmpty())
            {
                foreach (string deviceName in sendModel.DeviceNames)
                {
                    cnvSendParam.DeviceSetups.Add(new MsgTagDeviceSetupModel()
                    {
                        DeviceName = deviceName
                    });
                }
            }

            // Each MsgTagDeviceSetupModel carries only DeviceName in the request; Value and the
            // format stay unset because the device returns them.
            string root = this.xmlCls.CreateModelToXmlString<SendMsgGetDeviceSetupCnvModel>(cnvSendParam, false);

            // 前後のﾀｸﾞを取り除く
            root = this.xmlCls.SubstringDataTag(root);

            return root;
        }

        /// <summary>
        /// ﾒｯｾｰｼﾞ受信時の処理
        /// </summary>
        /// <param name="msgModel">ﾒｯｾｰｼﾞ情報</param>
        public ReceiveMessageModel GetParamGetDeviceSetup(MessageModel msgModel)
        {
            // The reply is converted element by element: each DeviceSetup wrapper yields one
            // DeviceSetupModel, so the output order matches the reply.
            ReceiveMessageModel retParam = new ReceiveMessageModel();

            // XMLを解析する
            ReceiveMsgGetDeviceSetupCnvModel cnvReceiveParam = this.xmlCls.GetXmlDataToModel<ReceiveMsgGetDeviceSetupCnvModel>(
                msgModel.Data);

            if (msgModel.Header.ResultKbn == MessageConst.MessageResultKbn.OK)
            {
                // 受信ﾃﾞｰﾀの変換
                retParam.DeviceSetups = new List<DeviceSetupModel>();
                // On an OK result this loop requires DeviceSetups to be non-null; a reply without
                // that list throws here.
                foreach (MsgTagDeviceSetupModel deviceSetup in cnvReceiveParam.DeviceSetups)
                {
                    DeviceSetupModel item;
                    // The format is checked per element, so one reply may mix inline setups and
                    // file-based setups.
                    if (deviceSetup.DataFormatKbn == MessageConst.MessageDataFormatKbn.Cdata)
                    {
                        item = this.xmlCls.GetXmlDataToModel<DeviceSetupModel>(deviceSetup.Value);
                    }
                    else
                    {
                        item = this.xmlCls.GetReadFileXmlDataToModel<DeviceSetupModel>(deviceSetup.Value);
                    }

                    // DeviceName comes from the wrapper tag and overwrites any name inside the
                    // parsed setup; a null parse result throws here.
                    item.DeviceName = deviceSetup.DeviceName;
                    retParam.DeviceSetups.Add(item);
                }
            }
            else
            {
                // Only Error is set on failure, and DeviceSetups stays at the model's default.
                retParam.Error = cnvReceiveParam.Error;
            }

            return retParam;
        }
        #endregion

        #region 装置ｾｯﾄｱｯﾌﾟ情報登録
        /// <summary>
        /// 装置ｾｯﾄｱｯﾌﾟ情報登録送信ﾃﾞｰﾀ生成
        /// </summary>
        /// <param name="mngModel">管理情報</param>
        /// <returns>装置ｾｯﾄｱｯﾌﾟ情報登録送信情報</returns>
        public SendMessageModel CreateSendMsgModelSaveDeviceSetup(ModelManagementModel mngModel)
        {
            // Unlike the Get requests, no ResFormatKbn is set here; the request carries only the
            // device name and the setup data taken from MsgArgInfo.SaveParam.
            SendMessageModel retModel = new SendMessageModel();

            // 装置名
            retModel.DeviceName = mngModel.DeviceRegisterInfo.DeviceName;

            // ﾒｯｾｰｼﾞ区分
            retModel.ParentMessageKbn = MessageConst.MessageKbn.SaveDeviceSetup;
            retModel.MessageKbn = MessageConst.MessageKbn.SaveDeviceSetup;

            // ﾃﾞｰﾀ
            retModel.SaveDeviceSetup = mngModel.MsgArgInfo.SaveParam.DeviceSetup;

            return retModel;
        }

        /// <summary>
        /// 装置ｾｯﾄｱｯﾌﾟ情報登録情報にXMLﾃﾞｰﾀの生成
        /// </summary>
        /// <param name="sendModel">送信ﾃﾞｰﾀ</param>
        /// <returns>XML文字列</returns>
        public string CreateDataTagSaveDeviceSetup(SendMessageModel sendModel)
        {
            // 送信ﾃﾞｰﾀの作成
            SendMsgSaveDeviceSetupCnvModel cnvSendParam = new SendMsgSaveDeviceSetupCnvModel();
            // The setup is first serialized on its own and embedded as the Value text marked
            // Cdata, which matches the inline branch of GetParamGetDeviceSetup.
            cnvSendParam.DeviceSetup = new MsgTagDeviceSetupModel()
            {
                DataFormatKbn = MessageConst.MessageDataFormatKbn.Cdata,
                DeviceName = sendModel.DeviceName,
                Value = this.xmlCls.CreateModelToXmlString<DeviceSetupModel>(sendModel.SaveDeviceSetup, false),
            };

            // The nested XML from Value becomes element text of the outer document when this
            // second serialization runs.
            string root = this.xmlCls.CreateModelToXmlString<SendMsgSaveDeviceSetupCnvModel>(cnvSendParam, false);

            // 前後のﾀｸﾞを取り除く
            root = this.xmlCls.SubstringDataTag(root);

            return root;
        }

        /// <summary>
        /// ﾒｯｾｰｼﾞ受信時の処理
        /// </summary>
        /// <param name="msgModel">ﾒｯｾｰｼﾞ情報</param>
        public ReceiveMessageModel GetParamSaveDeviceSetup(MessageModel msgModel)
        {
            // The save reply is read with the Get device setup conversion model, and only its
            // Error is used; there is no result check, so Error is copied whether or not the save
            // succeeded.
            ReceiveMessageModel retParam = new ReceiveMessageModel();

            // XMLを解析する
            // 受信ﾃﾞｰﾀ取得
            ReceiveMsgGetDeviceSetupCnvModel cnvReceiveParam = this.xmlCls.GetXmlDataToModel<ReceiveMsgGetDeviceSetupCnvModel>(
                msgModel.Data);

            // ｴﾗｰ情報設定
            retParam.Error = cnvReceiveParam?.Error;

            return retParam;
        }
        #endregion

        #region 帳票固定情報取得
        /// <summary>
        /// 帳票固定情報取得情報作成
        /// </summary>
        /// <returns>帳票固定情報取得送信情報</returns>
        public SendMessageModel CreateSendMsgModelRemarksFixedInfo()
        {
            // Same shape as the media name request: the kind plus the configured response format.
            SendMessageModel retModel = new SendMessageModel();

            // ﾒｯｾｰｼﾞ区分
            retModel.ParentMessageKbn = MessageConst.MessageKbn.GetRemarksFixedInfo;
            retModel.MessageKbn = MessageConst.MessageKbn.GetRemarksFixedInfo;

            // 表示ﾃﾞｰﾀ形式区分
            retModel.ResFormatKbn = this.startInfo.UnitUi.MsgDataFormat;

            return retModel;
        }

        /// <summary>
        /// 帳票固定情報取得情報にXMLﾃﾞｰﾀの生成
        /// </summary>
        /// <param name="sendModel">送信ﾃﾞｰﾀ</param>
        /// <returns>XML文字列</returns>
        public string CreateDataTagGetRemarksFixedInfo(SendMessageModel sendModel)
        {
            // RemarksFixedInfo is written to right after construction, so this relies on the
            // conversion model creating it.
            SendMsgGetRemarksFixedInfoCnvModel cnvSendParam = new SendMsgGetRemarksFixedInfoCnvModel();

            // 出力しないﾌﾟﾛﾊﾟﾃｨを役割が同じプロパティから設定
            cnvSendParam.RemarksFixedInfo.ResFormatKbn = sendModel.ResFormatKbn;

            string root = this.xmlCls.CreateModelToXmlString<SendMsgGetRemarksFixedInfoCnvModel>(cnvSendParam, false);

            // 前後のﾀｸﾞを取り除く
            root = this.xmlCls.SubstringDataTag(root);

            return root;
        }

        /// <summary>
        /// ﾒｯｾｰｼﾞ受信時の処理
        /// </summary>
        /// <param name="msgModel">ﾒｯｾｰｼﾞ情報</param>
        public ReceiveMessageModel GetParamRemarksFixedInfo(MessageModel msgModel)
        {
            // Parsing of the payload is delegated to LabelUtil instead of xmlCls.
            ReceiveMessageModel retParam = new ReceiveMessageModel();

            // XMLを解析する
            ReceiveMsgGetRemarksFixedInfoCnvModel cnvReceiveParam = this.xmlCls.GetXmlDataToModel<ReceiveMsgGetRemarksFixedInfoCnvModel>(
                msgModel.Data);

            if (msgModel.Header.ResultKbn == MessageConst.MessageResultKbn.OK)
            {
                // A new LabelUtil is created for each reply.
                LabelUtil labelUtil = new LabelUtil();
                // Cdata passes the text to GetRemarksFixedInfos; any other format passes Value as
                // a path to GetRemarksFixedInfosForPath.
                if (cnvReceiveParam.RemarksFixedInfo.DataFormatKbn == MessageConst.MessageDataFormatKbn.Cdata)
                {
                    retParam.RemarksFixedInfos = labelUtil.GetRemarksFixedInfos(
                        cnvReceiveParam.RemarksFixedInfo.Value);
                }
                else
                {
                    retParam.RemarksFixedInfos = labelUtil.GetRemarksFixedInfosForPath(
                        cnvReceiveParam.RemarksFixedInfo.Value);
                }
            }
            else
            {
                retParam.Error = cnvReceiveParam.Error;
            }
            return retParam;
        }
        #endregion

        #region お気に入り情報取得
        /// <summary>
        /// お気に入り情報取得情報作成
        /// </summary>
        /// <param name="mngModel">管理情報</param>
        /// <returns>お気に入り情報取得送信情報</returns>
        public SendMessageModel CreateSendMsgModelGetFavoriteInfo(ModelManagementModel mngModel)
        {
            // Requests favorites by device name, with exactly one value: the registered device's
            // name.
            SendMessageModel retModel = new SendMessageModel();

            // ﾒｯｾｰｼﾞ区分
            retModel.ParentMessageKbn = MessageConst.MessageKbn.GetFavoriteInfo;
            retModel.MessageKbn = MessageConst.MessageKbn.GetFavoriteInfo;

            // 表示ﾃﾞｰﾀ形式区分
            retModel.ResFormatKbn = this.startInfo.UnitUi.MsgDataFormat;

            // 装置ﾌﾗｸﾞ
            retModel.UsingDevice = false;

            // お気に入り情報取得送信情報
            retModel.GetFavoriteInfo = new SendMsgGetFavoriteInfoModel();

            // Values.Add requires SendMsgGetFavoriteInfoModel to create its Values list, because
            // it is not assigned here.
            retModel.GetFavoriteInfo.ParameterType = MessageConst.FavoriteKbn.DeviceName;
            retModel.GetFavoriteInfo.Values.Add(mngModel.DeviceRegisterInfo.DeviceName);

            return retModel;
        }

        /// <summary>
        /// お気に入り情報取得情報作成
        /// </summary>
        /// <param name="sendModel">送信ﾃﾞｰﾀ</param>
        /// <returns>お気に入り情報取得送信情報</returns>
        public SendMessageModel CreateSendMsgModelGetFavoriteInfo(MsgArgGetFavoriteInfo sendModel, MessageConst.MessageKbn ParentMessageKbn = MessageConst.MessageKbn.GetFavoriteInfo)
        {
            // The caller chooses the parameter type and values; ParentMessageKbn defaults to
            // GetFavoriteInfo but can record another kind as the parent while MessageKbn stays
            // GetFavoriteInfo.
            SendMessageModel retModel = new SendMessageModel();

            // ﾒｯｾｰｼﾞ区分
            retModel.ParentMessageKbn = ParentMessageKbn;
            retModel.MessageKbn = MessageConst.MessageKbn.GetFavoriteInfo;

            // 表示ﾃﾞｰﾀ形式区分
            retModel.ResFormatKbn = this.startInfo.UnitUi.MsgDataFormat;

            // 装置ﾌﾗｸﾞ
            retModel.UsingDevice = false;

            // お気に入り情報取得送信情報
            retModel.GetFavoriteInfo = new SendMsgGetFavoriteInfoModel();

            retModel.GetFavoriteInfo.ParameterType = sendModel.ParameterType;
            // The value list is shared by reference with sendModel, not copied.
            retModel.GetFavoriteInfo.Values = sendModel.Values;

            return retModel;
        }

        /// <summary>
        /// お気に入り情報取得情報にXMLﾃﾞｰﾀの生成
        /// </summary>
        /// <param name="sendModel">送信ﾃﾞｰﾀ</param>
        /// <returns>XML文字列</returns>
        public string CreateDataTagGetFavoriteInfo(SendMessageModel sendModel)
        {
            // Exactly one of the two query forms is filled, chosen by ParameterType, and the other
            // is set to null; a ParameterType that matches neither case serializes the conversion
            // model as constructed.
            SendMsgGetFavoriteInfoCnvModel cnvSendParam = new SendMsgGetFavoriteInfoCnvModel();

            switch (sendModel.GetFavoriteInfo.ParameterType)
            {
                case MessageConst.FavoriteKbn.DeviceName:
                    cnvSendParam.Favorite = null;

                    // By device name, the value list is passed through unchanged as the device
                    // names to query.
                    cnvSendParam.DeviceName = new SendMsgGetFavoriteInfoForDeviceNameCnvModel();
                    cnvSendParam.DeviceName.ResFormatKbn = sendModel.ResFormatKbn;
                    cnvSendParam.DeviceName.DeviceNames = sendModel.GetFavoriteInfo.Values;

                    break;
                case MessageConst.FavoriteKbn.FavoriteName:
                    cnvSendParam.DeviceName = null;

                    // By favorite name, each value becomes one entry with only Key set; for
                    // example, F1 and F2 give two entries keyed F1 and F2. Favorites must already
                    // exist on the new model.
                    cnvSendParam.Favorite = new SendMsgGetFavoriteInfoForFavoriteNameCnvModel();
                    cnvSendParam.Favorite.ResFormatKbn = sendModel.ResFormatKbn;
                    foreach (string favoriteName in sendModel.GetFavoriteInfo.Values)
                    {
                        MsgTagFavoriteInfoModel msg = new MsgTagFavoriteInfoModel();
                        msg.Key = favoriteName;
                        cnvSendParam.Favorite.Favorites.Add(msg);
                    }

                    break;
            }

            string root = this.xmlCls.CreateModelToXmlString<SendMsgGetFavoriteInfoCnvModel>(cnvSendParam, false);

            // 前後のﾀｸﾞを取り除く
            root = this.xmlCls.SubstringDataTag(root);

            return root;
        }

        /// <summary>
        /// ﾒｯｾｰｼﾞ受信時の処理
        /// </summary>
        /// <param name="msgModel">ﾒｯｾｰｼﾞ情報</param>
        public ReceiveMessageModel GetParamGetFavoriteInfo(MessageModel msgModel)
        {
            // Flattens the two-level reply (devices, each holding favorites) into one list; for
            // example, D1 with F1 and F2 plus D2 with F3 gives (D1,F1), (D1,F2), (D2,F3).
            ReceiveMessageModel retParam = new ReceiveMessageModel();

            // XMLを解析する
            ReceiveMsgGetFavoriteInfoCnvModel cnvReceiveParam = this.xmlCls.GetXmlDataToModel<ReceiveMsgGetFavoriteInfoCnvModel>(
                msgModel.Data);

            if (msgModel.Header.ResultKbn == MessageConst.MessageResultKbn.OK)
            {
                // 受信ﾃﾞｰﾀの変換
                retParam.Favorites = new List<FavoriteModel>();
                // On an OK result, Devices, Device and each Favoriteinfos list must be non-null,
                // or the loops throw.
                foreach (ReceiveMsgGetFavoriteInfoDeviceCnvModel device in cnvReceiveParam.Devices.Device)
                {
                    foreach (ReceiveMsgGetFavoriteInfoFavoriteCnvModel favoriteInfo in device.Favoriteinfos)
                    {
                        FavoriteModel item = new FavoriteModel();
                        item.DeviceName = device.DeviceName;
                        item.FavoriteName = favoriteInfo.FavoriteName;

                        // The format is decided per favorite, so inline and file-based favorites
                        // can appear in the same reply.
                        if (favoriteInfo.Favoriteinfo.DataFormatKbn == MessageConst.MessageDataFormatKbn.Cdata)
                        {
                            item.favoriteParam = this.xmlCls.GetXmlDataToModel<FavoriteParamModel>(
                                favoriteInfo.Favoriteinfo.Value);
                        }
                        else
                        {
                            item.favoriteParam = this.xmlCls.GetReadFileXmlDataToModel<FavoriteParamModel>(
                                favoriteInfo.Favoriteinfo.Value);
                        }

                        // The job part is converted separately and can come back null, for example
                        // when its file does not exist.
                        item.JobParam = this.FavoriteJobParamConv(favoriteInfo.Job);

                        retParam.Favorites.Add(item);
                    }
                }
            }
            else
            {
                // On failure only Error is set and Favorites stays at the model's default.
                retParam.Error = cnvReceiveParam.Error;
            }

            return retParam;
        }

        /// <summary>
        /// 装置情報取得(装置毎-お気に入り)
        /// </summary>
        /// <param name="job">Jobﾓｰﾄﾞﾙ</param>
        /// <returns>Jobﾊﾟﾗﾒｰﾀ</returns>
        private JobParameterModel FavoriteJobParamConv(MsgTagFavoriteInfoModel job)
        {
            // Stays null unless one branch below produces a parameter, which the caller then
            // stores as is.
            JobParameterModel retParam = null;

            // The job's format is a string converted by GetMsgDataFormatKbn, whereas the other
            // payloads in this file are compared through DataFormatKbn.
            switch (MessageConst.GetMsgDataFormatKbn(job.DataFormat))
            {
                case MessageConst.MessageDataFormatKbn.Cdata:
                    // Cdata: Value is job parameter text and is parsed directly.
                    retParam = this.jobUtil.GetJobParameter(job.Value);
                    break;
                default:
                    // Every non-Cdata format treats Value as a file name.
                    string fileName = job.Value;

                    // A missing file is not an error here; the method then returns null.
                    if (File.Exists(fileName))
                    {
                        // The whole file is read as UTF-8 text and parsed with the same
                        // GetJobParameter call used for inline data; the using block closes the
                        // file before returning.
                        using (StreamReader sr = new StreamReader(fileName, Encoding.GetEncoding("UTF-8")))
                        {
                            string jobParamText = sr.ReadToEnd();
                            retParam = this.jobUtil.GetJobParameter(jobParamText);
                        }
                    }
                    break;
            }

            // The null check keeps a missing file from throwing; every non-null result gets
            // JobPath cleared, whether it came from inline text or from a file.
            if (retParam != null)
            {
                // Jobﾊﾟｽは保持しないので、空で更新する
                retParam.JobPath = string.Empty;
            }

            return retParam;
        }
        #endregion

        #region お気に入り情報登録
        /// <summary>
        /// お気に入り情報登録送信ﾃﾞｰﾀ生成
        /// </summary>
        /// <param name="mngModel">管理情報</param>
        /// <returns>お気に入り情報登録送信情報</returns>
        public SendMessageModel CreateSendMsgModelSaveFavoriteInfo(ModelManagementModel mngModel)
        {
            // Sets the device flag to false and carries the favorite from MsgArgInfo.SaveParam,
            // which CreateDataTagSaveFavoriteInfo reads for the device name, key, parameters and
            // job.
            SendMessageModel retModel = new SendMessageModel();

            // 装置名
            retModel.DeviceName = mngModel.DeviceRegisterInfo.DeviceName;

            // ﾒｯｾｰｼﾞ区分
            retModel.ParentMessageKbn = MessageConst.MessageKbn.SaveFavoriteInfo;
            retModel.MessageKbn = MessageConst.MessageKbn.SaveFavoriteInfo;

            // 表示ﾃﾞｰﾀ形式区分
            retModel.ResFormatKbn = this.startInfo.UnitUi.MsgDataFormat;

            // 装置ﾌﾗｸﾞ
            retModel.UsingDevice = false;

            // お気に入り情報登録情報
            retModel.SaveFavoriteInfo = new SendMsgSaveFavoriteInfoModel();
            // The favorite object is shared by reference with the management model.
            retModel.SaveFavoriteInfo.Favorite = mngModel.MsgArgInfo.SaveParam.favorite;

            return retModel;
        }

        /// <summary>
        /// お気に入り情報登録情報にXMLﾃﾞｰﾀの生成
        /// </summary>
        /// <param name="sendModel">送信ﾃﾞｰﾀ</param>
        /// <returns>XML文字列</returns>
        public string CreateDataTagSaveFavoriteInfo(SendMessageModel sendModel)
        {
            // 送信ﾃﾞｰﾀの作成
            SendMsgSaveFavoriteInfoCnvModel cnvSendParam = new SendMsgSaveFavoriteInfoCnvModel();

            // The job parameters are converted to INI text with JobIniConvertCls, not to XML.
            JobIniConvertCls jobCls = new JobIniConvertCls();

            // DeviceName is taken from the favorite itself, not from the sendModel.DeviceName set
            // when the model was built.
            cnvSendParam.DeviceName = sendModel.SaveFavoriteInfo.Favorite.DeviceName;
            cnvSendParam.Favorite = new MsgTagFavoriteInfoModel();
            cnvSendParam.Favorite.DataFormatKbn = MessageConst.MessageDataFormatKbn.Cdata;
            // Key carries the favorite name, and Value carries the favorite parameters serialized
            // as XML and marked Cdata, matching the inline branch in GetParamGetFavoriteInfo.
            cnvSendParam.Favorite.Key = sendModel.SaveFavoriteInfo.Favorite.FavoriteName;
            cnvSendParam.Favorite.Value = this.xmlCls.CreateModelToXmlString<FavoriteParamModel>(
                sendModel.SaveFavoriteInfo.Favorite.favoriteParam, false);
            cnvSendParam.Job = new MsgTagFavoriteInfoModel();
            cnvSendParam.Job.DataFormatKbn = MessageConst.MessageDataFormatKbn.Cdata;
            // The INI text is sent inline as Cdata.
            cnvSendParam.Job.Value = jobCls.CreateJobParamIni(sendModel.SaveFavoriteInfo.Favorite.JobParam);

            // Both nested payloads become element text of this outer document.
            string root = this.xmlCls.CreateModelToXmlString<SendMsgSaveFavoriteInfoCnvModel>(cnvSendParam, false);

            // 前後のﾀｸﾞを取り除く
            root = this.xmlCls.SubstringDataTag(root);

            return root;
        }

        /// <summary>
        /// ﾒｯｾｰｼﾞ受信時の処理
        /// </summary>
        /// <param name="msgModel">ﾒｯｾｰｼﾞ情報</param>
        public ReceiveMessageModel GetParamSaveFavoriteInfo(MessageModel msgModel)
        {
            // On success the reply echoes the device and favorite names; Favorite must be present
            // in an OK reply or reading its name throws.
            ReceiveMessageModel retParam = new ReceiveMessageModel();

            // XMLを解析する
            ReceiveMsgSaveFavoriteInfoCnvModel cnvReceiveParam = this.xmlCls.GetXmlDataToModel<ReceiveMsgSaveFavoriteInfoCnvModel>(
                msgModel.Data);

            if (msgModel.Header.ResultKbn == MessageConst.MessageResultKbn.OK)
            {
                retParam.DeviceName = cnvReceiveParam.DeviceName;
                retParam.FavoriteName = cnvReceiveParam.Favorite.FavoriteName;
            }
            else
            {
                retParam.Error = cnvReceiveParam.Error;
            }

            return retParam;
        }
        #endregion

        #region お気に入り情報削除
        /// <summary>
        /// お気に入り情報削除送信ﾃﾞｰﾀ生成
        /// </summary>
        /// <param name="mngModel">管理情報</param>
        /// <returns>お気に入り情報削除送信情報</returns>
        public SendMessageModel CreateSendMsgModelDelFavoriteInfo(ModelManagementModel mngModel)
        {
            // The favorite to delete comes from MsgArgInfo.DeleteParam and is shared by reference.
            SendMessageModel retModel = new SendMessageModel();

            // 装置名
            retModel.DeviceName = mngModel.DeviceRegisterInfo.DeviceName;

            // ﾒｯｾｰｼﾞ区分
            retModel.ParentMessageKbn = MessageConst.MessageKbn.DelFavoriteInfo;
            retModel.MessageKbn = MessageConst.MessageKbn.DelFavoriteInfo;

            // 表示ﾃﾞｰﾀ形式区分
            retModel.ResFormatKbn = this.startInfo.UnitUi.MsgDataFormat;

            // 装置ﾌﾗｸﾞ
            retModel.UsingDevice = false;

            // お気に入り情報全削除情報
            retModel.DelFavoriteInfo = new SendMsgDelFavoriteInfoModel();
            retModel.DelFavoriteInfo.Favorite = mngModel.MsgArgInfo.DeleteParam.favorite;

            return retModel;
        }

        /// <summary>
        /// お気に入り情報削除情報にXMLﾃﾞｰﾀの生成
        /// </summary>
        /// <param name="sendModel">送信ﾃﾞｰﾀ</param>
        /// <returns>XML文字列</returns>
        public string CreateDataTagDelFavoriteInfo(SendMessageModel sendModel)
        {
            // 送信ﾃﾞｰﾀの作成
            SendMsgDelFavoriteInfoCnvModel cnvSendParam = new SendMsgDelFavoriteInfoCnvModel();

            // The delete request carries only the two names; the favorite's parameters and job are
            // not sent.
            cnvSendParam.DeviceName = sendModel.DelFavoriteInfo.Favorite.DeviceName;
            cnvSendParam.FavoriteName = sendModel.DelFavoriteInfo.Favorite.FavoriteName;

            string root = this.xmlCls.CreateModelToXmlString<SendMsgDelFavoriteInfoCnvModel>(cnvSendParam, false);

            // 前後のﾀｸﾞを取り除く
            root = this.xmlCls.SubstringDataTag(root);

            return root;
        }

        /// <summary>
        /// ﾒｯｾｰｼﾞ受信時の処理
        /// </summary>
        /// <param name="msgModel">ﾒｯｾｰｼﾞ情報</param>
        public ReceiveMessageModel GetParamDelFavoriteInfo(MessageModel msgModel)
        {
            // On success the favorite name is taken from the element's Value, so an OK reply must
            // contain FavoriteName.
            ReceiveMessageModel retParam = new ReceiveMessageModel();

            // XMLを解析する
            ReceiveMsgDelFavoriteInfoCnvModel cnvReceiveParam = this.xmlCls.GetXmlDataToModel<ReceiveMsgDelFavoriteInfoCnvModel>(
                msgModel.Data);

            if (msgModel.Header.ResultKbn == MessageConst.MessageResultKbn.OK)
            {
                retParam.DeviceName = cnvReceiveParam.DeviceName;
                retParam.FavoriteName = cnvReceiveParam.FavoriteName.Value;
            }
            else
            {
                retParam.Error = cnvReceiveParam.Error;
            }

            return retParam;
        }
        #endregion

        #region 環境設定情報取得
        /// <summary>
        /// 環境設定情報取得送信ﾃﾞｰﾀ生成
        /// </summary>
        /// <returns>環境設定情報取得送信情報</returns>
        public SendMessageModel CreateSendMsgModelGetEnvironment()
        {
            // Environment retrieval carries only its kind and the configured response format.
            SendMessageModel retModel = new SendMessageModel();

            // ﾒｯｾｰｼﾞ区分
            retModel.ParentMessageKbn = MessageConst.MessageKbn.GetEnvironment;
            retModel.MessageKbn = MessageConst.MessageKbn.GetEnvironment;

            // 表示ﾃﾞｰﾀ形式区分
            retModel.ResFormatKbn = this.startInfo.UnitUi.MsgDataFormat;

            return retModel;
        }

        /// <summary>
        /// 環境設定情報取得情報にXMLﾃﾞｰﾀの生成
        /// </summary>
        /// <param name="sendModel">送信ﾃﾞｰﾀ</param>
        /// <returns>XML文字列</returns>
        public string CreateDataTagGetEnvironment(SendMessageModel sendModel)
        {
            // Environment is written to right after construction, so this relies on the conversion
            // model creating it.
            SendMsgGetEnvironmentCnvModel cnvSendParam = new SendMsgGetEnvironmentCnvModel();

            // 出力しないﾌﾟﾛﾊﾟﾃｨを役割が同じプロパティから設定
            cnvSendParam.Environment.ResFormatKbn = sendModel.ResFormatKbn;

            // As with the other requests, the serialized text is trimmed by SubstringDataTag
            // before it is returned.
            string root = this.xmlCls.CreateModelToXmlString<SendMsgGetEnvironmentCnvModel>(cnvSendParam, false);

            // 前後のﾀｸﾞを取り除く
            root = this.xmlCls.SubstringDataTag(root);

            return root;
        }
        #endregion
    }
}
