/*
 * Tests the message details for media names, device setups, remarks, favourites and the
 * environment by scripting a reply per message kind in a UnitHarness, sending a request built by
 * ProcMsgDetail and checking both the request data written out and the parsed reply. Payloads come
 * either inline as escaped text or as a path to a file the harness writes, and Tag, Data and Fmt
 * build both shapes. Request and Payload map each kind to its request and to the reply field its
 * parser fills, so the theories can run the same checks over every kind. The last tests check that
 * the environment's JobRootDirectory is cached only on a successful get or save.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using cmnDataClassBases.Model;
using cmnUiBases.Const;
using cmnUiBases.Model;
using cmnUiBases.MsgModel;
using msgUiControl.Proc;
using Xunit;
using K = cmnUiBases.Const.MessageConst.MessageKbn;
using R = cmnUiBases.Const.MessageConst.MessageResultKbn;

namespace msgUiControl.Tests
{
    /// <summary>Media names, device setup, remarks, favourites and the environment, end to end.</summary>
    public class MediaFavoriteEnvironmentTests
    {
        /// <summary>
        /// An error reply body whose Id, ErrorCd and Detail the NG theory expects to find again in
        /// reply.Error.
        /// </summary>
        private const string Err = "<Error><Id>E7</Id><ErrorCd>7</ErrorCd><Detail>refused</Detail></Error>";
        /// <summary>
        /// Job payload in JSON; its JobPath of "/old" is not carried into the parsed favourite,
        /// which the favourites test checks by expecting an empty JobPath.
        /// </summary>
        private const string JobJson = "{\"Job\":{\"JobId\":\"J1\",\"DeviceName\":\"P1\"},\"JobPath\":\"/old\"}";

        /// <summary>
        /// Inline mode makes the harness use the CDATA data format and file mode the file format;
        /// tests then pass the same flag to Fmt and Tag so the request's ResFormat and the reply's
        /// DataFormat agree.
        /// </summary>
        private static UnitHarness Unit(bool inline) =>
            new UnitHarness(inline ? MessageConst.MessageDataFormatKbn.Cdata : MessageConst.MessageDataFormatKbn.File);

        /// <summary>
        /// The DataFormat or ResFormat code: "1" for inline, "0" for a file, e.g. Fmt(false) gives
        /// "0" and Tag then writes the payload to a file.
        /// </summary>
        private static string Fmt(bool inline) => inline ? "1" : "0";

        /// <summary>A payload tag's inner XML: the payload inline as escaped text, or the path of a file holding it.</summary>
        private static string Tag(UnitHarness unit, bool inline, string payload) =>
            "<DataFormat>" + Fmt(inline) + "</DataFormat><Value>" +
            (inline ? SecurityElement.Escape(payload) : unit.WriteFile(Path.GetRandomFileName(), payload)) + "</Value>";

        /// <summary>
        /// A file-format tag whose path names a file that is never written, used to check that a
        /// missing payload file leaves the payload null.
        /// </summary>
        private static string MissingFile(UnitHarness unit) =>
            "<DataFormat>0</DataFormat><Value>" + Path.Combine(unit.ReplyDir, "missing.xml") + "</Value>";

        /// <summary>
        /// One device entry of a favourites reply, with one favourite whose settings and job tags
        /// are given separately so each can be inline or a file.
        /// </summary>
        private static string FavDevice(string device, string favorite, string settingsTag, string jobTag) =>
            "<ReceiveMsgGetFavoriteInfoDeviceCnvModel><DeviceName>" + device + "</DeviceName><Favoriteinfos>" +
            "<ReceiveMsgGetFavoriteInfoFavoriteCnvModel><FavoriteName>" + favorite + "</FavoriteName>" +
            "<Favoriteinfo>" + settingsTag + "</Favoriteinfo><Job>" + jobTag + "</Job>" +
            "</ReceiveMsgGetFavoriteInfoFavoriteCnvModel></Favoriteinfos></ReceiveMsgGetFavoriteInfoDeviceCnvModel>";

        /// <summary>The reply data part of a get kind around one payload tag.</summary>
        private static string Data(K kind, string tag) => kind switch
        {
            K.GetMediaName => "<MediaName>" + tag + "</MediaName>",
            K.GetRemarksFixedInfo => "<RemarksFixedInfo>" + tag + "</RemarksFixedInfo>",
            K.GetEnvironment => "<Environment>" + tag + "</Environment>",
            K.GetDeviceSetup => "<DeviceSetups><MsgTagDeviceSetupModel><DeviceName>P1</DeviceName>" + tag + "</MsgTagDeviceSetupModel></DeviceSetups>",
            _ => "<Devices><Device>" + FavDevice("P1", "F1", tag, tag) + "</Device></Devices>",
        };

        private static string EnvXml(string root) => "<EnvironmentModel><JobRootDirectory>" + root + "</JobRootDirectory></EnvironmentModel>";

        /// <summary>
        /// A favourite P1/F1 marked default, whose job J1 has JobPath "/jobs/J1"; the save test
        /// expects that path as the first line of the INI job text.
        /// </summary>
        private static FavoriteModel Favorite() => new FavoriteModel
        {
            DeviceName = "P1",
            FavoriteName = "F1",
            favoriteParam = new FavoriteParamModel { IsDefault = true },
            JobParam = new JobParameterModel { JobPath = "/jobs/J1", Job = new JobParameterJobModel { JobId = "J1", DeviceName = "P1" } },
        };

        /// <summary>
        /// Registers device P1 and gives the save and delete arguments each their own Favorite()
        /// instance, so a test that keeps a reference to one does not see the other.
        /// </summary>
        private static ModelManagementModel Mng() => new()
        {
            DeviceRegisterInfo = new() { DeviceName = "P1" },
            MsgArgInfo = new()
            {
                SaveParam = new MsgArgSaveParam { DeviceSetup = new DeviceSetupModel { DeviceName = "P1" }, favorite = Favorite() },
                DeleteParam = new MsgArgDeleteParam { favorite = Favorite() },
            },
        };

        /// <summary>
        /// The request each kind sends, built from the same fixed inputs, so the NG and
        /// missing-file theories can send any kind by its enum value.
        /// </summary>
        private static SendMessageModel Request(ProcMsgDetail d, K kind) => kind switch
        {
            K.GetMediaName => d.CreateSendMsgModelGetMediaName(),
            K.GetDeviceSetup => d.CreateSendMsgModelGetDeviceSetup(new List<string> { "P1" }),
            K.SaveDeviceSetup => d.CreateSendMsgModelSaveDeviceSetup(Mng()),
            K.GetRemarksFixedInfo => d.CreateSendMsgModelRemarksFixedInfo(),
            K.GetFavoriteInfo => d.CreateSendMsgModelGetFavoriteInfo(Mng()),
            K.SaveFavoriteInfo => d.CreateSendMsgModelSaveFavoriteInfo(Mng()),
            K.DelFavoriteInfo => d.CreateSendMsgModelDelFavoriteInfo(Mng()),
            K.GetEnvironment => d.CreateSendMsgModelGetEnvironment(),
            _ => d.CreateSendMsgModelSaveEnvironment(new() { JobRootDirectory = "/jobs/new" }),
        };

        /// <summary>What the parser of a kind reads from the reply's payload.</summary>
        private static object Payload(ReceiveMessageModel r, K kind) => kind switch
        {
            K.GetMediaName => r.MediaNames,
            K.GetDeviceSetup => r.DeviceSetups,
            K.GetRemarksFixedInfo => r.RemarksFixedInfos,
            K.GetFavoriteInfo => r.Favorites?[0].favoriteParam ?? (object)r.Favorites?[0].JobParam,
            K.SaveFavoriteInfo or K.DelFavoriteInfo => r.FavoriteName,
            K.GetEnvironment => r.Environment,
            _ => null,
        };

        /// <summary>
        /// Checks an OK reply: no error, Result OK, and both ProcId and MessageKbn matching the
        /// sent kind.
        /// </summary>
        private static void AssertOk(ReceiveMessageModel reply, K kind)
        {
            Assert.Null(reply.Error);
            Assert.Equal(R.OK, reply.Result);
            Assert.Equal(MessageConst.Id(kind), reply.ProcId);
            Assert.Equal(kind, reply.MessageKbn);
        }

        /// <summary>Job X1's JobPath on device P1, saved as DeviceNo 7: under the cached environment's JobRootDirectory.</summary>
        private static string JobPath(UnitHarness unit)
        {
            // Replies to the device register save with DeviceNo 7 for P1; the tests then expect
            // the job path as root/7/X1, e.g. "/jobs/new/7/X1" after the environment root becomes
            // "/jobs/new".
            unit.Reply(K.SaveDeviceRegisterInfo, "<DeviceRegisterInfo>" + Tag(unit, true, "<DeviceRegisterInfoModel><DeviceName>P1</DeviceName><DeviceNo>7</DeviceNo></DeviceRegisterInfoModel>") + "</DeviceRegisterInfo>");
            unit.Send(unit.Detail.CreateSendMsgModelSaveDeviceRegisterInfo(new()));
            return unit.JobPath("P1");
        }

        [Theory, InlineData(true), InlineData(false)]
        public void MediaNamesComeInlineOrFromAFile(bool inline)
        {
            using var unit = Unit(inline);
            unit.Reply(K.GetMediaName, Data(K.GetMediaName, Tag(unit, inline,
                "<MediaNameRootModel><MediaNames><string>PVC</string><string>Tarp</string></MediaNames></MediaNameRootModel>")));

            var reply = unit.Send(unit.Detail.CreateSendMsgModelGetMediaName());

            // The request asks for the reply format through ResFormat, "1" in the inline run and
            // "0" in the file run.
            Assert.Equal("<MediaName><ResFormat>" + Fmt(inline) + "</ResFormat></MediaName>", unit.LastData(K.GetMediaName));
            AssertOk(reply, K.GetMediaName);
            Assert.Equal(new[] { "PVC", "Tarp" }, reply.MediaNames);
        }

        [Theory, InlineData(true), InlineData(false)]
        public void DeviceSetupsAreReadPerDeviceUnderTheWrapperName(bool inline)
        {
            using var unit = Unit(inline);
            // The payload names device "other" while the wrapper names P1; the reply's single
            // setup is expected to carry P1, so the wrapper's device name wins.
            unit.Reply(K.GetDeviceSetup, Data(K.GetDeviceSetup, Tag(unit, inline, "<DeviceSetupModel><DeviceName>other</DeviceName></DeviceSetupModel>")));

            var reply = unit.Send(unit.Detail.CreateSendMsgModelGetDeviceSetup(new List<string> { "P1", "P2" }));

            // Each requested device name goes out in its own MsgTagDeviceSetupModel, in list
            // order.
            Assert.Equal("<DeviceSetups><MsgTagDeviceSetupModel><DeviceName>P1</DeviceName></MsgTagDeviceSetupModel>" +
                "<MsgTagDeviceSetupModel><DeviceName>P2</DeviceName></MsgTagDeviceSetupModel></DeviceSetups>", unit.LastData(K.GetDeviceSetup));
            AssertOk(reply, K.GetDeviceSetup);
            Assert.Equal("P1", Assert.Single(reply.DeviceSetups).DeviceName);
        }

        [Fact]
        public void NoDeviceNamesSendAnEmptyDeviceSetupsElement()
        {
            using var unit = Unit(true);
            unit.Reply(K.GetDeviceSetup, "<DeviceSetups />");

            // A null device list is sent as an empty, self-closed DeviceSetups element and its
            // empty reply parses to an empty list, not null.
            var reply = unit.Send(unit.Detail.CreateSendMsgModelGetDeviceSetup(null));

            Assert.Equal("<DeviceSetups />", unit.LastData(K.GetDeviceSetup));
            AssertOk(reply, K.GetDeviceSetup);
            Assert.Empty(reply.DeviceSetups);
        }

        [Fact]
        public void DeviceSetupIsSavedInlineUnderTheRegisteredDevice()
        {
            using var unit = Unit(true);
            unit.Reply(K.SaveDeviceSetup, "<DeviceSetups />");

            var reply = unit.Send(unit.Detail.CreateSendMsgModelSaveDeviceSetup(Mng()));

            // The setup is serialized with its XML declaration and escaped into the Value text,
            // with DataFormat 1 since the harness is inline.
            Assert.Equal("<DeviceSetup><DeviceName>P1</DeviceName><DataFormat>1</DataFormat><Value>&lt;?xml version=\"1.0\" encoding=\"utf-8\"?&gt;" +
                "&lt;DeviceSetupModel&gt;&lt;DeviceName&gt;P1&lt;/DeviceName&gt;&lt;/DeviceSetupModel&gt;</Value></DeviceSetup>", unit.LastData(K.SaveDeviceSetup));
            AssertOk(reply, K.SaveDeviceSetup);
            // The reply data names no device, so the P1 expected here comes from the request side.
            Assert.Equal("P1", reply.DeviceName);
        }

        [Theory, InlineData(true), InlineData(false)]
        public void RemarksFixedInfosAreReadByLabelUtil(bool inline)
        {
            using var unit = Unit(inline);
            unit.Reply(K.GetRemarksFixedInfo, Data(K.GetRemarksFixedInfo, Tag(unit, inline,
                "<RemarksFixedInfoRootModel><RemarksFixedInfos><RemarksFixedInfoModel /><RemarksFixedInfoModel /></RemarksFixedInfos></RemarksFixedInfoRootModel>")));

            var reply = unit.Send(unit.Detail.CreateSendMsgModelRemarksFixedInfo());

            Assert.Equal("<RemarksFixedInfo><ResFormat>" + Fmt(inline) + "</ResFormat></RemarksFixedInfo>", unit.LastData(K.GetRemarksFixedInfo));
            AssertOk(reply, K.GetRemarksFixedInfo);
            // Both entries count even though they are empty elements.
            Assert.Equal(2, reply.RemarksFixedInfos.Count);
        }

        [Theory, InlineData(true, false), InlineData(false, true)]
        public void FavoritesByDeviceReadSettingsAndJobEachInItsOwnForm(bool settingsInline, bool jobInline)
        {
            // The harness format follows the settings, while the job tag uses the opposite form,
            // so each run reads one part inline and the other from a file.
            using var unit = Unit(settingsInline);
            unit.Reply(K.GetFavoriteInfo, "<Devices><Device>" + FavDevice("P1", "F1",
                Tag(unit, settingsInline, "<FavoriteParamModel><IsDefault>true</IsDefault></FavoriteParamModel>"),
                Tag(unit, jobInline, JobJson)) + "</Device></Devices>");

            var reply = unit.Send(unit.Detail.CreateSendMsgModelGetFavoriteInfo(Mng()));

            // The request asks by device, listing each name under DeviceNames with the settings'
            // format as ResFormat.
            Assert.Equal("<DeviceName><ResFormat>" + Fmt(settingsInline) + "</ResFormat><DeviceNames><string>P1</string></DeviceNames></DeviceName>",
                unit.LastData(K.GetFavoriteInfo));
            AssertOk(reply, K.GetFavoriteInfo);
            var fav = Assert.Single(reply.Favorites);
            Assert.Equal(("P1", "F1", true), (fav.DeviceName, fav.FavoriteName, fav.favoriteParam.IsDefault));
            Assert.Equal("J1", fav.JobParam.Job.JobId);
            // The JSON job carries JobPath "/old", yet the parsed job path is empty.
            Assert.Equal(string.Empty, fav.JobParam.JobPath);
        }

        [Fact]
        public void FavoritesByNameAreFlattenedAcrossDevicesUnderTheGivenParent()
        {
            using var unit = Unit(true);
            string settings = Tag(unit, true, "<FavoriteParamModel />"), job = Tag(unit, true, JobJson);
            unit.Reply(K.GetFavoriteInfo, "<Devices><Device>" + FavDevice("P1", "F1", settings, job) + FavDevice("P2", "F2", settings, job) + "</Device></Devices>");
            var arg = new MsgArgGetFavoriteInfo { ParameterType = MessageConst.FavoriteKbn.FavoriteName, Values = new List<string> { "F1", "F2" } };

            // Asking by favourite name sends each name as a Key under Favorite, and the reply
            // records CreateJobFile as its parent kind.
            var reply = unit.Send(unit.Detail.CreateSendMsgModelGetFavoriteInfo(arg, K.CreateJobFile));

            Assert.Equal("<Favorite><ResFormat>1</ResFormat><Favorites><MsgTagFavoriteInfoModel><Key>F1</Key></MsgTagFavoriteInfoModel>" +
                "<MsgTagFavoriteInfoModel><Key>F2</Key></MsgTagFavoriteInfoModel></Favorites></Favorite>", unit.LastData(K.GetFavoriteInfo));
            AssertOk(reply, K.GetFavoriteInfo);
            Assert.Equal(K.CreateJobFile, reply.ParentMessageKbn);
            // Favourites of both device entries are read into one list in reply order.
            Assert.Equal(new[] { "P1/F1", "P2/F2" }, reply.Favorites.Select(f => f.DeviceName + "/" + f.FavoriteName));
        }

        [Fact]
        public void SavedFavoriteGoesOutWithItsJobAsIniAndIsAddedToFavorites()
        {
            using var unit = Unit(true);
            unit.Reply(K.SaveFavoriteInfo, "<DeviceName>P1</DeviceName><Favorite><FavoriteName>F1-saved</FavoriteName></Favorite>");
            var send = unit.Detail.CreateSendMsgModelSaveFavoriteInfo(Mng());

            var reply = unit.Send(send);

            string data = unit.LastData(K.SaveFavoriteInfo);
            Assert.StartsWith("<DeviceName>P1</DeviceName><Favorite><Key>F1</Key><DataFormat>1</DataFormat><Value>&lt;?xml version=\"1.0\" encoding=\"utf-8\"?&gt;" +
                "&lt;FavoriteParamModel&gt;&lt;IsDefault&gt;true&lt;/IsDefault&gt;&lt;/FavoriteParamModel&gt;</Value></Favorite>", data);
            // The job goes out as INI text: the JobPath line first, then a [Job] section with one
            // key per line, each ended by "\n".
            Assert.EndsWith("<Job><DataFormat>1</DataFormat><Value>JobPath=/jobs/J1\n[Job]\nJobId=J1\nDeviceName=P1\n</Value></Job>", data);
            AssertOk(reply, K.SaveFavoriteInfo);
            // The device comes from the reply and the favourite name is the reply's "F1-saved",
            // not the sent "F1".
            Assert.Equal(("P1", "F1-saved"), (reply.DeviceName, reply.FavoriteName));
            // The very object that was sent is put into reply.Favorites, not a copy.
            Assert.Same(send.SaveFavoriteInfo.Favorite, Assert.Single(reply.Favorites));
        }

        [Fact]
        public void DeletedFavoriteIsNamedByDeviceAndName()
        {
            using var unit = Unit(true);
            // The reply wraps the favourite name in a Value element, whereas the request sends it
            // as plain text.
            unit.Reply(K.DelFavoriteInfo, "<DeviceName>P1</DeviceName><FavoriteName><Value>F1</Value></FavoriteName>");

            var reply = unit.Send(unit.Detail.CreateSendMsgModelDelFavoriteInfo(Mng()));

            Assert.Equal("<DeviceName>P1</DeviceName><FavoriteName>F1</FavoriteName>", unit.LastData(K.DelFavoriteInfo));
            AssertOk(reply, K.DelFavoriteInfo);
            Assert.Equal(("P1", "F1"), (reply.DeviceName, reply.FavoriteName));
        }

        [Theory, InlineData(true), InlineData(false)]
        public void EnvironmentComesInlineOrFromAFile(bool inline)
        {
            using var unit = Unit(inline);
            unit.Reply(K.GetEnvironment, Data(K.GetEnvironment, Tag(unit, inline, EnvXml("/jobs/root"))));

            var reply = unit.Send(unit.Detail.CreateSendMsgModelGetEnvironment());

            Assert.Equal("<Environment><ResFormat>" + Fmt(inline) + "</ResFormat></Environment>", unit.LastData(K.GetEnvironment));
            AssertOk(reply, K.GetEnvironment);
            Assert.Equal("/jobs/root", reply.Environment.JobRootDirectory);
        }

        [Fact]
        public void EnvironmentIsSavedInline()
        {
            using var unit = Unit(true);
            // An empty reply body still parses as OK.
            unit.Reply(K.SaveEnvironment, "");

            var reply = unit.Send(unit.Detail.CreateSendMsgModelSaveEnvironment(new() { JobRootDirectory = "/jobs/new" }));

            Assert.Equal("<Environment><DataFormat>1</DataFormat><Value>" + SecurityElement.Escape(EnvXml("/jobs/new")) + "</Value></Environment>",
                unit.LastData(K.SaveEnvironment));
            AssertOk(reply, K.SaveEnvironment);
            // A successful save makes "/jobs/new" the cached root; GetFullPath gives the
            // platform's full form of the expected path.
            Assert.Equal(Path.GetFullPath("/jobs/new/7/X1"), JobPath(unit));
        }

        [Theory]
        [InlineData(K.GetMediaName), InlineData(K.GetDeviceSetup), InlineData(K.SaveDeviceSetup)]
        [InlineData(K.GetRemarksFixedInfo), InlineData(K.GetFavoriteInfo), InlineData(K.SaveFavoriteInfo)]
        [InlineData(K.DelFavoriteInfo), InlineData(K.GetEnvironment), InlineData(K.SaveEnvironment)]
        public void NgReplyCarriesTheReplysErrorAndNoPayload(K kind)
        {
            using var unit = Unit(true);
            // Every kind is scripted to answer NG with Err, and each must surface that error and
            // read no payload.
            unit.Reply(kind, Err, R.NG);

            var reply = unit.Send(Request(unit.Detail, kind));

            Assert.Equal(R.NG, reply.Result);
            Assert.Equal(("E7", "7", "refused"), (reply.Error.Id, reply.Error.ErrorCd, reply.Error.Detail));
            Assert.Null(Payload(reply, kind));
        }

        [Theory]
        [InlineData(K.GetMediaName, R.OK), InlineData(K.GetRemarksFixedInfo, R.OK)]
        [InlineData(K.GetEnvironment, R.OK), InlineData(K.GetFavoriteInfo, R.OK)]
        [InlineData(K.GetDeviceSetup, R.NG)]
        public void MissingPayloadFileLeavesThePayloadEmpty(K kind, R result)
        {
            using var unit = Unit(true);
            // The harness is inline, but the tag says file format and names a path never written.
            unit.Reply(kind, Data(kind, MissingFile(unit)));

            var reply = unit.Send(Request(unit.Detail, kind));

            // Most kinds stay OK with a null payload; GetDeviceSetup is expected to turn NG
            // instead.
            Assert.Equal(result, reply.Result);
            Assert.Null(Payload(reply, kind));
        }

        [Fact]
        public void EnvironmentIsKeptUntilAGetOrSaveSucceeds()
        {
            using var unit = Unit(true);
            // The first get succeeds and caches "/jobs/a"; the replies scripted next fail for both
            // the get and the save.
            unit.Reply(K.GetEnvironment, Data(K.GetEnvironment, Tag(unit, true, EnvXml("/jobs/a"))));
            unit.Send(unit.Detail.CreateSendMsgModelGetEnvironment());
            unit.Reply(K.GetEnvironment, Err, R.NG);
            unit.Reply(K.SaveEnvironment, Err, R.NG);

            unit.Send(unit.Detail.CreateSendMsgModelGetEnvironment());
            unit.Send(unit.Detail.CreateSendMsgModelSaveEnvironment(new() { JobRootDirectory = "/jobs/b" }));

            // Neither failed reply replaces the cached root, so the job path stays under "/jobs/a"
            // with DeviceNo 7.
            Assert.Equal(Path.GetFullPath("/jobs/a/7/X1"), JobPath(unit));
        }
    }
}
