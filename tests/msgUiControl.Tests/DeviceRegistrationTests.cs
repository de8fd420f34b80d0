/*
 * Sends device-registration, connection, status, hot-folder and job-attribute requests through a
 * UnitHarness and checks two things: the exact data part each request carried (LastData) and the
 * parsed reply. Each test first sets the reply the harness returns for a message kind with Reply.
 * It then builds a request with a ProcMsgDetail factory method and sends it with Send. Device
 * entries are built as XML by Dev and wrapped by Tag and Devices, either inline as escaped text or
 * as a file written by the harness, depending on the data format. Seed fills the device cache with
 * a GetDeviceRegisterInfo round trip, and Jobs reads that cache back indirectly by asking the
 * harness for job paths under the job root /j.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using cmnDataClassBases.Const;
using cmnDataClassBases.Model;
using cmnUiBases.Const;
using cmnUiBases.Model;
using cmnUiBases.MsgModel;
using msgUiControl.Proc;
using Xunit;
using static cmnDataClassBases.Const.JobClassConst;
using Fmt = cmnUiBases.Const.MessageConst.MessageDataFormatKbn;
using Inf = cmnDataClassBases.Const.OutPortConst.InterFaceKbn;
using Kbn = cmnUiBases.Const.MessageConst.MessageKbn;
using Res = cmnUiBases.Const.MessageConst.MessageResultKbn;

namespace msgUiControl.Tests
{
    /// <summary>Device registration, connection, status, hot-folder printers and job attributes.</summary>
    public class DeviceRegistrationTests
    {
        /// <summary>
        /// Error block appended to NG replies; its Id E7 and Detail busy are what the NG and
        /// hot-folder tests check on the reply.
        /// </summary>
        private const string Err = "<Error><Id>E7</Id><ErrorCd>7</ErrorCd><Detail>busy</Detail></Error>";
        /// <summary>
        /// Element name that wraps each device entry inside DeviceRegisterInfos; it is also used to
        /// hand-build an entry whose Value is not model XML.
        /// </summary>
        private const string Item = "ReceiveMsgGetDeviceRegisterInfoDeviceRegisterInfoModel";

        /// <summary>
        /// Minimal device model carrying only name and number, which is enough for Names and for
        /// the job-path check in Jobs.
        /// </summary>
        private static string Dev(string name, string no) =>
            $"<DeviceRegisterInfoModel><DeviceName>{name}</DeviceName><DeviceNo>{no}</DeviceNo></DeviceRegisterInfoModel>";

        /// <summary>A DataFormat/Value tag whose Value holds the model XML inline (escaped) or names a file holding it.</summary>
        private static string Tag(UnitHarness unit, string name, Fmt fmt, string xml)
        {
            // For File the XML goes to a fresh GUID-named file, so several tags in one reply never
            // share a file, and Value carries the string WriteFile returns. Otherwise the XML is
            // escaped so it sits in Value as text rather than as child elements, e.g. <A/> becomes
            // &lt;A/&gt;.
            string value = fmt == Fmt.File ? unit.WriteFile(Guid.NewGuid().ToString("N") + ".xml", xml) : SecurityElement.Escape(xml);
            // DataFormat is written as MessageConst.Id of the format, the same id the requests are
            // expected to send in ResFormat.
            return $"<{name}><DataFormat>{MessageConst.Id(fmt)}</DataFormat><Value>{value}</Value></{name}>";
        }

        /// <summary>
        /// Each device gets its own Item tag, all in the same format; with no devices the result is
        /// just an empty DeviceRegisterInfos element pair.
        /// </summary>
        private static string Devices(UnitHarness unit, Fmt fmt, params string[] devs) =>
            "<DeviceRegisterInfos>" + string.Concat(devs.Select(d => Tag(unit, Item, fmt, d))) + "</DeviceRegisterInfos>";

        /// <summary>
        /// Renders devices as name:number joined by commas in list order, so an assertion checks
        /// both content and order, e.g. P10:1,P9:9.
        /// </summary>
        private static string Names(IEnumerable<DeviceRegisterInfoModel> devs) => string.Join(",", devs.Select(d => d.DeviceName + ":" + d.DeviceNo));

        /// <summary>
        /// Replies with the given devices inline and sends a GetDeviceRegisterInfo request, so
        /// those devices are cached before the test sends its own request.
        /// </summary>
        private static void Seed(UnitHarness unit, params string[] devs)
        {
            unit.Reply(Kbn.GetDeviceRegisterInfo, Devices(unit, Fmt.Cdata, devs));
            unit.Send(unit.Detail.CreateSendMsgModelDeviceRegisterInfo());
        }

        /// <summary>
        /// Device P1 here is what the status, hot-folder and job-attribute tests expect back as
        /// DeviceName when the model overload is used.
        /// </summary>
        private static ModelManagementModel Mng(MsgArgInfoModel arg = null) =>
            new() { DeviceRegisterInfo = new() { DeviceName = "P1" }, MsgArgInfo = arg };

        /// <summary>Asserts per "device:DeviceNo" job X1's JobPath from the device cache, /j/DeviceNo/X1, or for NG none (the device is not cached).</summary>
        private static void Jobs(UnitHarness unit, params string[] devs)
        {
            // The job root /j saved here is the prefix that every expected path below is built
            // from.
            unit.Reply(Kbn.SaveEnvironment, "");
            unit.Send(unit.Detail.CreateSendMsgModelSaveEnvironment(new() { JobRootDirectory = "/j" }));
            // Each entry is split at ':' into device name and expected number, and NG expects no
            // path at all. Path.GetFullPath gives the platform's rooted form, so P1:3 expects the
            // full path of /j/3/X1.
            foreach (var d in devs.Select(d => d.Split(':')))
                Assert.Equal(d[1] == "NG" ? null : Path.GetFullPath($"/j/{d[1]}/X1"), unit.JobPath(d[0]));
        }

        /// <summary>
        /// One argument feeds both save kinds: the device save is expected to send DeviceId, name
        /// and interface, the cutter save the cutter id, cutter interface and size id.
        /// </summary>
        private static SendMsgSaveDeviceRegisterInfoModel SaveArg() => new()
        {
            ResFormat = Fmt.Cdata, DeviceId = "D-01", DeviceName = "P1", InterFaceKbn = (Inf)2,
            CutterDiviceId = "C-01", CutterInterFaceKbn = (Inf)3, CutterSizeId = "S4",
        };

        /// <summary>
        /// Maps a kind to its factory call with fixed arguments; any kind not listed, here
        /// GetDeviceStatus, falls through to the status request built from Mng.
        /// </summary>
        private static SendMessageModel Build(UnitHarness unit, Kbn kind) => kind switch
        {
            Kbn.SaveDeviceRegisterInfo => unit.Detail.CreateSendMsgModelSaveDeviceRegisterInfo(SaveArg()),
            Kbn.SaveCutterDeviceRegisterInfo => unit.Detail.CreateSendMsgModelSaveCutterDeviceRegisterInfo(SaveArg()),
            Kbn.DeleteDeviceRegisterInfo => unit.Detail.CreateSendMsgModelDeleteDeviceRegisterInfo(new() { DeviceName = "P1" }),
            Kbn.GetDeviceRegisterInfo => unit.Detail.CreateSendMsgModelDeviceRegisterInfo(),
            Kbn.GetConnectionDeviceInfo => unit.Detail.CreateSendMsgModelGetConnectionDeviceInfo(new() { Address = "10.0.0.5" }),
            _ => unit.Detail.CreateSendMsgModelGetDeviceStatus(Mng()),
        };

        /// <summary>
        /// Both save kinds reply with device P1 number 3. The test expects the exact data part, an
        /// OK result, that device in the reply, and the device cached so its job path resolves to
        /// /j/3/X1.
        /// </summary>
        [Theory]
        [InlineData(Kbn.SaveDeviceRegisterInfo, "<DeviceRegisterInfo><ResFormat>1</ResFormat><DeviceId>D-01</DeviceId></DeviceRegisterInfo><DeviceName>P1</DeviceName><Interface>2</Interface>")]
        [InlineData(Kbn.SaveCutterDeviceRegisterInfo, "<DeviceName>P1</DeviceName><CutterDeviceRegisterInfo><ResFormat>1</ResFormat><DeviceId>C-01</DeviceId></CutterDeviceRegisterInfo><CutterInterFace>3</CutterInterFace><SizeId>S4</SizeId>")]
        public void SaveDeviceRegistrationSendsTheDeviceAndCachesTheSavedOne(Kbn kind, string data)
        {
            using var unit = new UnitHarness();
            unit.Reply(kind, Tag(unit, "DeviceRegisterInfo", Fmt.Cdata, Dev("P1", "3")));

            var reply = unit.Send(Build(unit, kind));

            Assert.Equal(data, unit.LastData(kind));
            Assert.Equal(Res.OK, reply.Result);
            Assert.Null(reply.Error);
            Assert.Equal("P1:3", Names(reply.DeviceRegisterInfos));
            Jobs(unit, "P1:3");
        }

        /// <summary>
        /// Seeds P1:1 and P2:2, then saves P1 as number 9, inline or from a file; afterwards the
        /// cache must keep P2 and hold P1 only under number 9.
        /// </summary>
        [Theory]
        [InlineData(Fmt.Cdata)]
        [InlineData(Fmt.File)]
        public void SaveReplacesTheCachedEntryOfTheSameName(Fmt fmt)
        {
            using var unit = new UnitHarness();
            Seed(unit, Dev("P1", "1"), Dev("P2", "2"));
            unit.Reply(Kbn.SaveDeviceRegisterInfo, Tag(unit, "DeviceRegisterInfo", fmt, Dev("P1", "9")));

            var reply = unit.Send(Build(unit, Kbn.SaveDeviceRegisterInfo));

            Assert.Equal("P1:9", Names(reply.DeviceRegisterInfos));
            Jobs(unit, "P2:2", "P1:9");
        }

        /// <summary>
        /// Deleting P1 must remove it whether or not it was cached. When seeded, P2 must survive;
        /// when not seeded, P2 was never cached, so its path is null.
        /// </summary>
        [Theory]
        [InlineData(true, "P2:2")]
        [InlineData(false, "P2:NG")]
        public void DeleteDeviceRegistrationSendsTheNameAndDropsItFromTheCache(bool seeded, string left)
        {
            using var unit = new UnitHarness();
            if (seeded) Seed(unit, Dev("P1", "1"), Dev("P2", "2"));
            unit.Reply(Kbn.DeleteDeviceRegisterInfo, "<DeviceName>P1</DeviceName>");

            var reply = unit.Send(Build(unit, Kbn.DeleteDeviceRegisterInfo));

            Assert.Equal("<DeviceName>P1</DeviceName>", unit.LastData(Kbn.DeleteDeviceRegisterInfo));
            Assert.Equal(Res.OK, reply.Result);
            Assert.Null(reply.Error);
            // The reply's DeviceName is expected to be the name from the reply's DeviceName tag,
            // here P1.
            Assert.Equal("P1", reply.DeviceName);
            Jobs(unit, "P1:NG", left);
        }

        /// <summary>
        /// A GetDeviceRegisterInfo reply replaces the whole cache, so the seeded OLD entry must be
        /// gone afterwards.
        /// </summary>
        [Theory]
        [InlineData(Fmt.Cdata)]
        [InlineData(Fmt.File)]
        public void GetDeviceRegistrationsReplacesTheCacheInlineOrFromFiles(Fmt fmt)
        {
            // The harness is built with the same format as the reply entries, and the request is
            // expected to carry that format's id in ResFormat.
            using var unit = new UnitHarness(fmt);
            Seed(unit, Dev("OLD", "5"));
            // Name P10 appears twice, with numbers 10 and 1, to test which duplicate the cache
            // keeps.
            unit.Reply(Kbn.GetDeviceRegisterInfo, Devices(unit, fmt, Dev("P10", "10"), Dev("P9", "9"), Dev("P10", "1")));

            var reply = unit.Send(Build(unit, Kbn.GetDeviceRegisterInfo));

            Assert.Equal($"<DeviceRegisterInfo><ResFormat>{MessageConst.Id(fmt)}</ResFormat></DeviceRegisterInfo>", unit.LastData(Kbn.GetDeviceRegisterInfo));
            Assert.Equal(Res.OK, reply.Result);
            // The reply list comes back in reverse of the reply order: P10:10,P9:9,P10:1 arrives
            // and P10:1,P9:9,P10:10 is returned.
            Assert.Equal("P10:1,P9:9,P10:10", Names(reply.DeviceRegisterInfos));
            Jobs(unit, "OLD:NG", "P10:10", "P9:9"); // arrival order: first P10 wins
        }

        /// <summary>
        /// Both an empty list and an entry whose Value is plain text convert to no devices. The
        /// result is still OK with a null device list, and the seeded P1:1 stays cached.
        /// </summary>
        [Theory]
        [InlineData("<DeviceRegisterInfos />")]
        [InlineData("<DeviceRegisterInfos><" + Item + "><DataFormat>1</DataFormat><Value>no xml</Value></" + Item + "></DeviceRegisterInfos>")]
        public void GetDeviceRegistrationsKeepsTheCacheWhenNoEntryConverts(string data)
        {
            using var unit = new UnitHarness();
            Seed(unit, Dev("P1", "1"));
            unit.Reply(Kbn.GetDeviceRegisterInfo, data);

            var reply = unit.Send(Build(unit, Kbn.GetDeviceRegisterInfo));

            Assert.Equal(Res.OK, reply.Result);
            Assert.Null(reply.DeviceRegisterInfos);
            Jobs(unit, "P1:1");
        }

        /// <summary>
        /// With interface UNDEFINED the Interface tag is left out entirely; with interface 2 it
        /// follows Address. ResFormat is sent empty in both cases.
        /// </summary>
        [Theory]
        [InlineData(Inf.UNDEFINED, "")]
        [InlineData((Inf)2, "<Interface>2</Interface>")]
        public void ConnectionDeviceInfoSendsTheInterfaceOnlyWhenDefined(Inf inf, string infTag)
        {
            using var unit = new UnitHarness();
            // The reply holds two printer entries and one cutter entry in CDATA, matching the
            // counts asserted below.
            unit.Reply(Kbn.GetConnectionDeviceInfo, "<ConnectionDeviceInfo><Value><![CDATA[<ConnectionDeviceInfoModel><Devices><ConnectionDeviceModel /><ConnectionDeviceModel />" +
                "</Devices><CutDevices><ConnectionCutterDeviceModel /></CutDevices></ConnectionDeviceInfoModel>]]></Value></ConnectionDeviceInfo>");

            var reply = unit.Send(unit.Detail.CreateSendMsgModelGetConnectionDeviceInfo(new() { Address = "10.0.0.5", Interface = inf }));

            Assert.Equal($"<ConnectionDeviceInfo><ResFormat /><Address>10.0.0.5</Address>{infTag}</ConnectionDeviceInfo>", unit.LastData(Kbn.GetConnectionDeviceInfo));
            Assert.Equal(Res.OK, reply.Result);
            Assert.Null(reply.Error);
            Assert.Equal(2, reply.ConnectionDeviceInfos.Count);
            Assert.Single(reply.ConnectionCutterDeviceInfos);
        }

        [Theory]
        [InlineData(Fmt.Cdata)]
        [InlineData(Fmt.File)]
        public void DeviceStatusSendsTheDeviceAndReadsTheStatusInlineOrFromAFile(Fmt fmt)
        {
            using var unit = new UnitHarness(fmt);
            // The status model is empty, because only its presence in reply.DeviceStatus is
            // checked.
            unit.Reply(Kbn.GetDeviceStatus, Tag(unit, "Status", fmt, "<DeviceStatusModel />"));

            var reply = unit.Send(Build(unit, Kbn.GetDeviceStatus));

            Assert.Equal($"<Status><DeviceName>P1</DeviceName><ResFormat>{MessageConst.Id(fmt)}</ResFormat></Status>", unit.LastData(Kbn.GetDeviceStatus));
            Assert.Equal(Res.OK, reply.Result);
            Assert.Null(reply.Error);
            Assert.NotNull(reply.DeviceStatus);
        }

        /// <summary>
        /// One payload holds every kind's success elements (a saved device P1:9, a device list
        /// P2:2, a device name, connection info and a status) plus Err. Whichever kind is tested
        /// therefore finds its own data present, yet must ignore it on NG.
        /// </summary>
        [Theory]
        [InlineData(Kbn.SaveDeviceRegisterInfo)]
        [InlineData(Kbn.DeleteDeviceRegisterInfo)]
        [InlineData(Kbn.GetDeviceRegisterInfo)]
        [InlineData(Kbn.GetConnectionDeviceInfo)]
        [InlineData(Kbn.GetDeviceStatus)]
        public void NgReplyCarriesItsErrorAndLeavesTheCache(Kbn kind)
        {
            using var unit = new UnitHarness();
            Seed(unit, Dev("P1", "1"));
            string payload = Tag(unit, "DeviceRegisterInfo", Fmt.Cdata, Dev("P1", "9")) + Devices(unit, Fmt.Cdata, Dev("P2", "2")) +
                "<DeviceName>P1</DeviceName><ConnectionDeviceInfo><Value>&lt;ConnectionDeviceInfoModel /&gt;</Value></ConnectionDeviceInfo>" +
                Tag(unit, "Status", Fmt.Cdata, "<DeviceStatusModel />");
            unit.Reply(kind, payload + Err, Res.NG);

            var reply = unit.Send(Build(unit, kind));

            Assert.Equal(Res.NG, reply.Result);
            Assert.Equal("E7", reply.Error.Id);
            Assert.Equal("busy", reply.Error.Detail);
            // On NG these lists may be null or empty; the ?? lets either pass.
            Assert.Empty(reply.DeviceRegisterInfos ?? new List<DeviceRegisterInfoModel>());
            Assert.Empty(reply.ConnectionDeviceInfos ?? new List<ConnectionDeviceModel>());
            Assert.Null(reply.DeviceStatus);
            // The cache must be untouched: P1 keeps number 1, and P2 from the payload list must
            // not have been added.
            Jobs(unit, "P1:1", "P2:NG");
        }

        /// <summary>
        /// Runs one hot-folder request built either from a ModelManagementModel carrying favorite
        /// Fav and device HP1, or from the flat send model; both must send the same data part. The
        /// reply DeviceName differs by overload: P1 from Mng for the model overload, HP1 for the
        /// flat one. parsed selects the kind's own error object so its Detail is checked as well as
        /// reply.Error.
        /// </summary>
        private static void HotFolder(Kbn kind, bool mngOverload, Func<ProcMsgDetail, ModelManagementModel, SendMessageModel> byMng,
            Func<ProcMsgDetail, SendMessageModel> byFlat, Func<ReceiveMessageModel, MsgErrorModel> parsed)
        {
            using var unit = new UnitHarness();
            unit.Reply(kind, Err, Res.NG);
            var arg = new MsgArgInfoModel { HotFolderCreateRemove = new MsgArgHotFolderCreateRemove { FavoriteName = "Fav", DeviceName = "HP1" } };

            var reply = unit.Send(mngOverload ? byMng(unit.Detail, Mng(arg)) : byFlat(unit.Detail));

            Assert.Equal("<FavoriteName>Fav</FavoriteName><DeviceName>HP1</DeviceName>", unit.LastData(kind));
            Assert.Equal(mngOverload ? "P1" : "HP1", reply.DeviceName);
            Assert.Equal(Res.NG, reply.Result);
            Assert.Equal("E7", reply.Error.Id);
            Assert.Equal("busy", parsed(reply).Detail);
        }

        /// <summary>
        /// Create uses a create-specific flat model and reads the error from the reply's
        /// CreataeHotFolder property.
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void CreateHotFolderPrinterSendsFavoriteAndDeviceByEitherOverload(bool mngOverload) =>
            HotFolder(Kbn.CreateHotFolderPrinter, mngOverload, (d, m) => d.CreateSendMsgModelCreateHotFolderPrinter(m),
                d => d.CreateSendMsgModelCreateHotFolderPrinter(new SendMsgCreateHotFolderPrinterModel { FavoriteName = "Fav", DeviceName = "HP1" }),
                r => r.CreataeHotFolder.Error);

        /// <summary>
        /// Delete reads the error from the reply's RemoveHotFolder property.
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void DelHotFolderSendsFavoriteAndDeviceByEitherOverload(bool mngOverload) =>
            HotFolder(Kbn.DelHotFolder, mngOverload, (d, m) => d.CreateSendMsgModelDelHotFolderPrinter(m),
                d => d.CreateSendMsgModelDelHotFolderPrinter(new SendMsgDelHotFolderPrinterModel { FavoriteName = "Fav", DeviceName = "HP1" }),
                r => r.RemoveHotFolder.Error);

        /// <summary>
        /// UV settings expected in the changes for each colour job class, taken from UvGloss G2 and
        /// BottomClearPrinting B1.
        /// </summary>
        private const string Uv = "<UvMode><UvGloss>G2</UvGloss><BottomClearPrintingValue>B1</BottomClearPrintingValue></UvMode>";
        /// <summary>
        /// Mono replacement settings, expected in the request only for SINGLE_COLOR, although the
        /// reply below always contains them.
        /// </summary>
        private const string Mono = "<MonoColorReplacementSrcColor>Red</MonoColorReplacementSrcColor><MonoColorReplacementInkCodes><int>3</int><int>5</int></MonoColorReplacementInkCodes>";

        /// <summary>
        /// The argument fills every class's fields, and each expected data part shows which of them
        /// that class sends. Full colour sends only UV; single colour sends mono plus UV; special
        /// sends colour code and densities plus UV. Shade plate sends only a FeedNo of 1 with no
        /// ContentsOfChange, and texture maker sends only the texture mode.
        /// </summary>
        [Theory]
        [InlineData(JobClass.FULL_COLOR, "<ContentsOfChange>" + Uv + "</ContentsOfChange>")]
        [InlineData(JobClass.SINGLE_COLOR, "<ContentsOfChange>" + Mono + Uv + "</ContentsOfChange>")]
        [InlineData(JobClass.SPECIAL, "<ContentsOfChange><ColorCode>W</ColorCode><SpecialColorCompositionDensities>80</SpecialColorCompositionDensities>" + Uv + "</ContentsOfChange>")]
        [InlineData(JobClass.SHADE_PLATE, "<FeedNo>1</FeedNo>")]
        [InlineData(JobClass.TEXTURE_MAKER, "<ContentsOfChange><TextureMaker><TextureMode>T1</TextureMode></TextureMaker></ContentsOfChange>")]
        public void JobAttributeChangeSendsEachJobClassAndReadsTheNotice(JobClass cls, string contents)
        {
            using var unit = new UnitHarness();
            // The reply carries job J1, the class and both mono and UV changes for every class.
            unit.Reply(Kbn.JobAttributeChange, $"<Jobs><MsgTagJobModel><JobId>J1</JobId></MsgTagJobModel></Jobs><JobClass>{cls}</JobClass><ContentsOfChange>{Mono}{Uv}</ContentsOfChange>");
            var arg = new MsgArgJobAttributeChangeModel
            {
                JobID = "J1", JobClass = cls, MonoSrcColor = "Red", MonoInkCodes = new List<int> { 3, 5 }, SpecialColor = "W", Densities = "80",
                UvInfo = new MsgArgJobAttributeChangeUvInfoModel { UvGloss = "G2", BottomClearPrinting = "B1" },
                TextureMaker = new MsgArgJobAttributeChangeTextureMakerModel { TextureMode = "T1" },
            };

            var reply = unit.Send(unit.Detail.CreateSendMsgModelJobAttributeChange(Mng(new MsgArgInfoModel { JobAttributeChange = arg })));

            // Data part order is JobClass, then the Job id, then the class's changes.
            Assert.Equal($"<JobClass>{cls}</JobClass><Job><JobId>J1</JobId></Job>{contents}", unit.LastData(Kbn.JobAttributeChange));
            Assert.Equal(Res.OK, reply.Result);
            Assert.Null(reply.Error);
            Assert.Equal("P1", reply.DeviceName);
            Assert.Equal(new[] { "J1" }, reply.JobIds);
            Assert.Equal(new[] { "J1" }, reply.ReceiveJobIds);
            var notice = reply.JobAttributeChange;
            Assert.Equal("J1", Assert.Single(notice.Jobs).JobId);
            Assert.Equal((int)cls, (int)notice.JobClass);
            Assert.Equal("G2", notice.ContentsOfChange.UvMode.UvGloss);
            // Mono fields in the parsed notice are expected only for SINGLE_COLOR, even though
            // every reply contains them, so the notice's content follows the job class.
            bool mono = cls == JobClass.SINGLE_COLOR;
            Assert.Equal(mono ? "Red" : null, notice.ContentsOfChange.MonoColorReplacementSrcColor);
            Assert.Equal(mono ? new List<int> { 3, 5 } : null, notice.ContentsOfChange.MonoColorReplacementInkCodes);
        }
    }
}
