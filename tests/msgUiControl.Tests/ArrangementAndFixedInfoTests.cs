/*
 * Drives each arrangement, composition, fixed-information, profile and special-plate request
 * through UnitHarness end to end. A test queues the reply data for one message kind, builds the
 * send model from a fresh ModelManagementModel, sends it, then checks the data part that went out
 * and the parsed reply that came back. Run ties those steps together in that order. The string
 * helpers build reply XML either inline or, through Block, as a file written by the harness.
 * Composite tests that expect a JobPath call PrimeCaches first, because the environment and
 * device-register replies supply the job root and device number the path is built from.
 */
using System.IO;
using System.Linq;
using System.Security;
using cmnDataClassBases.Model;
using cmnUiBases.Model;
using cmnUiBases.MsgModel;
using Xunit;
using static cmnUiBases.Const.MessageConst;

namespace msgUiControl.Tests
{
    /// <summary>Arrangement, composition, fixed information, profiles and special plates, end to end.</summary>
    public class ArrangementAndFixedInfoTests
    {
        /// <summary>
        /// Each entry gives the block tag, the type prefix Root uses for element names, and the
        /// list element name; spellings differ on purpose, as with "OutPutSetting" and the
        /// lowercase-first lists. The order matches FixedInfoCounts, and the entry at index i gets
        /// i + 1 items. For example, ColorInfo (index 0) has 1 item sent inline, and ColorMode
        /// (index 1) has 2 items sent through a file.
        /// </summary>
        private static readonly (string Tag, string Type, string List)[] Lists =
        {
            ("ColorInfo", "ColorInfo", "ColorInfos"), ("ColorMode", "ColorMode", "colorModes"), ("ColorSet", "ColorSet", "colorSets"),
            ("ColorSetUseColor", "ColorSetUseColor", "ColorSetUseColors"), ("DotType", "DotType", "dotTypes"), ("HalfTone", "HalfTone", "halfTones"),
            ("InkVariation", "InkVariation", "inkVariations"), ("MediaGroup", "MediaGroup", "mediaGroups"), ("MediaMaterial", "MediaMaterial", "mediaMaterials"),
            ("OutputSetting", "OutPutSetting", "outPutSettings"), ("ActionPriority", "ActionPriority", "ActionPriorities"),
        };

        /// <summary>
        /// Job body used both inline by CompositeReply and as a file by the release-composite test;
        /// its JobId J9 matches the id in those replies.
        /// </summary>
        private const string JobJson = "{\"Job\":{\"JobId\":\"J9\",\"DeviceName\":\"P1\"}}";

        /// <summary>
        /// Every call returns a new model, so no test sees another's changes. The selected jobs are
        /// J1 and J2, and the argument groups hold the values the expected data parts spell out.
        /// DeCompositeJob J9 is the job the release-composite request sends. Only the first
        /// selected job reaches the special-plate request.
        /// </summary>
        private static ModelManagementModel Mng() => new ModelManagementModel
        {
            DeviceRegisterInfo = new DeviceRegisterInfoModel { DeviceName = "P1" },
            SelectedJobs = new[] { "J1", "J2" }.Select(j => new SelectedJobModel { JobId = j }).ToList(),
            MsgArgInfo = new MsgArgInfoModel
            {
                Arrange = new MsgArgArrange { ArrangementPolicy = "2", ArrangementSpaceScan = "10", ArrangementSpaceFeed = "20", ArrangementCentering = "1", ArrangementCheck = "1" },
                Composite = new MsgArgComposite
                {
                    CompositeType = "3", CompositeCheck = "1", CompositeRePrint = "0",
                    CompositeJobs = new() { new MsgArgCompositeJob { JobId = "J1", Mirror = "1", PullBack = "0" }, new MsgArgCompositeJob { JobId = "J2", Mirror = "0", PullBack = "1" } },
                },
                DeComposite = new MsgArgDeComposite { DeCompositeJob = "J9" },
                SpecialPlate = new MsgArgSpecialPlate
                {
                    CompositionArea = "A1", AutoComposition = "1",
                    Density = new() { new MsgArgSpecialPlateDensity { RLColorCode = "W", Density = "80" }, new MsgArgSpecialPlateDensity { RLColorCode = "V", Density = "50" } },
                },
            },
        };

        /// <summary>
        /// Picks the send-model creator for each kind. The default arm serves CreateSpecialPlate
        /// and any kind not listed above. The profile creators get fixed arguments ("M7", "IC9",
        /// true) that reappear in the expected data part.
        /// </summary>
        private static SendMessageModel Build(UnitHarness unit, MessageKbn kind) => kind switch
        {
            MessageKbn.JobArrange => unit.Detail.CreateSendMsgModelJobArrange(Mng()),
            MessageKbn.ReleaseJobArrange => unit.Detail.CreateSendMsgModelReleaseJobArrange(Mng()),
            MessageKbn.JobComposite => unit.Detail.CreateSendMsgModelJobComposite(Mng()),
            MessageKbn.ReleaseJobComposite => unit.Detail.CreateSendMsgModelReleaseJobComposite(Mng()),
            MessageKbn.GetFixedInfoVersion => unit.Detail.CreateSendMsgModelGetFixedInfoVersion(),
            MessageKbn.GetFixedInfo => unit.Detail.CreateSendMsgModelFixedInfo(),
            MessageKbn.GetDeviceProfile => unit.Detail.CreateSendMsgModelDeviceProfile("M7", "IC9", true),
            MessageKbn.GetInputProfile => unit.Detail.CreateSendMsgModelInputProfile(true),
            _ => unit.Detail.CreateSendMsgModelCreateSpecialPlate(Mng()),
        };

        /// <summary>
        /// The reply is registered before the send so the harness can answer that kind with it. The
        /// result defaults to OK, and the NG tests override it.
        /// </summary>
        private static ReceiveMessageModel Run(UnitHarness unit, MessageKbn kind, string data, MessageResultKbn result = MessageResultKbn.OK)
        {
            unit.Reply(kind, data, result);
            return unit.Send(Build(unit, kind));
        }

        /// <summary>
        /// Builds a root model with n empty items. For example, Root("ColorMode", "colorModes", 2)
        /// gives &lt;ColorModeRootModel&gt;&lt;colorModes&gt;&lt;ColorModeModel
        /// /&gt;&lt;ColorModeModel /&gt;&lt;/colorModes&gt;&lt;/ColorModeRootModel&gt;, which
        /// should read back as a list of count 2.
        /// </summary>
        private static string Root(string type, string list, int n) =>
            $"<{type}RootModel><{list}>{string.Concat(Enumerable.Repeat($"<{type}Model />", n))}</{list}></{type}RootModel>";

        /// <summary>
        /// DataFormat 0 puts what WriteFile returns for the written payload into Value; DataFormat
        /// 1 puts the payload itself there. The inline payload is escaped with
        /// SecurityElement.Escape so it stays text inside Value rather than nested elements.
        /// </summary>
        private static string Block(UnitHarness unit, bool file, string tag, string payload) =>
            $"<{tag}><DataFormat>{(file ? 0 : 1)}</DataFormat><Value>{(file ? unit.WriteFile(tag + ".xml", payload) : SecurityElement.Escape(payload))}</Value></{tag}>";

        /// <summary>
        /// With no format, only the JobId element is written, which is the shape the requests
        /// carry. With a format, DataFormat and Value follow, which is the shape replies use to
        /// carry a job body.
        /// </summary>
        private static string Job(string id, string format = null, string value = null) =>
            $"<MsgTagJobModel><JobId>{id}</JobId>{(format == null ? "" : $"<DataFormat>{format}</DataFormat><Value>{value}</Value>")}</MsgTagJobModel>";

        /// <summary>
        /// Odd indices go through files and even ones go inline, so both read paths run in one
        /// reply. ColorReflectance is always sent as a file.
        /// </summary>
        private static string FixedInfoData(UnitHarness unit) =>
            "<FixedInfo>" + string.Concat(Lists.Select((l, i) => Block(unit, i % 2 == 1, l.Tag, Root(l.Type, l.List, i + 1))))
            + Block(unit, true, "ColorReflectance", "<ColorReflectanceModel />") + "</FixedInfo>";

        /// <summary>
        /// The null-conditional reads turn a list that failed to load into null rather than an
        /// exception, so one test can show which lists were lost.
        /// </summary>
        private static int?[] FixedInfoCounts(ReceiveMsgFixedInfoModel f) => new int?[]
        {
            f.ColorInfos?.Count, f.ColorModes?.Count, f.ColorSets?.Count, f.ColorSetUseColors?.Count, f.DotTypes?.Count, f.HalfTones?.Count,
            f.InkVariations?.Count, f.MediaGroups?.Count, f.MediaMaterials?.Count, f.OutPutSettings?.Count, f.ActionPriorities?.Count,
        };

        /// <summary>
        /// Sends the environment and device-register requests so later replies can resolve job
        /// paths from JobRootDirectory /jobs and DeviceNo 3.
        /// </summary>
        private static void PrimeCaches(UnitHarness unit)
        {
            unit.Reply(MessageKbn.GetEnvironment, Block(unit, false, "Environment", "<EnvironmentModel><JobRootDirectory>/jobs</JobRootDirectory></EnvironmentModel>"));
            unit.Send(unit.Detail.CreateSendMsgModelGetEnvironment());
            unit.Reply(MessageKbn.GetDeviceRegisterInfo, "<DeviceRegisterInfos>" + Block(unit, false, "ReceiveMsgGetDeviceRegisterInfoDeviceRegisterInfoModel",
                "<DeviceRegisterInfoModel><DeviceName>P1</DeviceName><DeviceNo>3</DeviceNo></DeviceRegisterInfoModel>") + "</DeviceRegisterInfos>");
            unit.Send(unit.Detail.CreateSendMsgModelDeviceRegisterInfo());
        }

        /// <summary>
        /// Expected path for J9 after PrimeCaches, /jobs/3/J9, made absolute by GetFullPath so it
        /// compares in the same form as the parsed path.
        /// </summary>
        private static string JobPath => Path.GetFullPath(Path.Combine("/jobs", "3", "J9"));

        /// <summary>
        /// Gives one inline job J9 and the given CompositeResult value. Both 0 and the undefined 9
        /// are expected to parse as None.
        /// </summary>
        private static string CompositeReply(int result) => "<Jobs>" + Job("J9", "1", JobJson) + $"</Jobs><CompositeResult>{result}</CompositeResult>";

        /// <summary>
        /// tagValues holds name/value pairs; integer division drops a trailing unpaired name. For
        /// example, Elm("X", "JobId", "J1", "Mirror", "1") gives
        /// &lt;X&gt;&lt;JobId&gt;J1&lt;/JobId&gt;&lt;Mirror&gt;1&lt;/Mirror&gt;&lt;/X&gt;.
        /// </summary>
        private static string Elm(string name, params string[] tagValues) =>
            $"<{name}>{string.Concat(Enumerable.Range(0, tagValues.Length / 2).Select(i => $"<{tagValues[2 * i]}>{tagValues[2 * i + 1]}</{tagValues[2 * i]}>"))}</{name}>";

        /// <summary>
        /// Both kinds send the same arrangement fields and jobs. ArrangementCheck is present only
        /// for JobArrange, which the check argument supplies.
        /// </summary>
        [Theory]
        [InlineData(MessageKbn.JobArrange, "<ArrangementCheck>1</ArrangementCheck>")]
        [InlineData(MessageKbn.ReleaseJobArrange, "")]
        public void ArrangeAndReleaseSendTheArgumentsAndSelectedJobsAndReturnTheUid(MessageKbn kind, string check)
        {
            using var unit = new UnitHarness();

            var reply = Run(unit, kind, "<UID>U5</UID>");

            Assert.Equal("<ArrangementPolicy>2</ArrangementPolicy><ArrangementSpaceScan>10</ArrangementSpaceScan><ArrangementSpaceFeed>20</ArrangementSpaceFeed>"
                + "<ArrangementCentering>1</ArrangementCentering>" + check + "<Jobs>" + Job("J1") + Job("J2") + "</Jobs>", unit.LastData(kind));
            Assert.Equal(MessageResultKbn.OK, reply.Result);
            Assert.Null(reply.Error);
            Assert.Equal("U5", reply.ProcessingInfo.UID);
            Assert.Equal("P1", reply.DeviceName);
            Assert.Equal(new[] { "J1", "J2" }, reply.JobIds);
        }

        /// <summary>
        /// CompositeCheck comes before the job list and CompositeRePrint after it. ReceiveJobIds
        /// and Jobs come from the reply (J9), while JobIds keep the sent selection (J1, J2).
        /// </summary>
        [Fact]
        public void CompositeSendsEachJobWithItsSettingsAndReturnsTheComposedJob()
        {
            using var unit = new UnitHarness();
            PrimeCaches(unit);

            var reply = Run(unit, MessageKbn.JobComposite, CompositeReply(0));

            Assert.Equal("<CompositeType>3</CompositeType><CompositeCheck>1</CompositeCheck><CompositeJobs>"
                + Elm("SendMsgJobCompositeDetailModel", "JobId", "J1", "Mirror", "1", "PullBack", "0")
                + Elm("SendMsgJobCompositeDetailModel", "JobId", "J2", "Mirror", "0", "PullBack", "1")
                + "</CompositeJobs><CompositeRePrint>0</CompositeRePrint>", unit.LastData(MessageKbn.JobComposite));
            Assert.Equal(MessageResultKbn.OK, reply.Result);
            Assert.Equal(CompositeResultKbn.None, reply.CompositeResult);
            Assert.Equal("J9", Assert.Single(reply.Jobs).Job.JobId);
            Assert.Equal(JobPath, reply.Jobs[0].JobPath);
            Assert.Equal(new[] { "J9" }, reply.ReceiveJobIds);
            Assert.Equal(new[] { "J1", "J2" }, reply.JobIds);
        }

        /// <summary>
        /// Only the DeComposite job id is sent. The reply's job body comes with DataFormat 0
        /// through a file and still resolves to JobPath.
        /// </summary>
        [Fact]
        public void ReleaseCompositeSendsTheMergedJobAndReadsTheReleasedJobFromItsFile()
        {
            using var unit = new UnitHarness();
            PrimeCaches(unit);

            var reply = Run(unit, MessageKbn.ReleaseJobComposite, "<Jobs>" + Job("J9", "0", unit.WriteFile("J9.json", JobJson)) + "</Jobs>");

            Assert.Equal("<Job><JobId>J9</JobId></Job>", unit.LastData(MessageKbn.ReleaseJobComposite));
            Assert.Equal(MessageResultKbn.OK, reply.Result);
            Assert.Null(reply.Error);
            Assert.Equal(JobPath, Assert.Single(reply.Jobs).JobPath);
            Assert.Equal(new[] { "J9" }, reply.JobIds);
        }

        /// <summary>
        /// With OK, the undefined result 9 falls back to None and the one job is read. With NG,
        /// result 0 gives None and no job bodies are read, yet ReceiveJobIds still holds J9.
        /// </summary>
        [Theory]
        [InlineData(MessageResultKbn.OK, 9, 1)]
        [InlineData(MessageResultKbn.NG, 0, 0)]
        public void CompositeResultIsNoneWhenUndefinedOrNotOkAndJobBodiesAreReadOnlyWhenOk(MessageResultKbn result, int composite, int jobs)
        {
            using var unit = new UnitHarness();
            PrimeCaches(unit);

            var reply = Run(unit, MessageKbn.JobComposite, CompositeReply(composite), result);

            Assert.Equal(result, reply.Result);
            Assert.Equal(CompositeResultKbn.None, reply.CompositeResult);
            Assert.Equal(jobs, reply.Jobs.Count);
            Assert.Equal(new[] { "J9" }, reply.ReceiveJobIds);
        }

        /// <summary>
        /// Without PrimeCaches the job still parses and the reply stays OK, but JobPath is left
        /// null.
        /// </summary>
        [Fact]
        public void CompositeJobBeforeTheCachesAreFilledComesBackWithoutAJobPath()
        {
            using var unit = new UnitHarness();

            var reply = Run(unit, MessageKbn.JobComposite, CompositeReply(0));

            Assert.Equal(MessageResultKbn.OK, reply.Result);
            Assert.Null(reply.Error);
            Assert.Null(Assert.Single(reply.Jobs).JobPath);
        }

        /// <summary>
        /// The request has an empty data part, and its header carries ProcId 00050001.
        /// </summary>
        [Fact]
        public void FixedInfoVersionGoesWithAnEmptyDataPartAndReturnsTheVersion()
        {
            using var unit = new UnitHarness();

            var reply = Run(unit, MessageKbn.GetFixedInfoVersion, "<FixedInfoVersion>3.2.1</FixedInfoVersion>");

            Assert.Equal(string.Empty, unit.LastData(MessageKbn.GetFixedInfoVersion));
            Assert.Contains("<ProcId>00050001</ProcId>", unit.LastRequest(MessageKbn.GetFixedInfoVersion));
            Assert.Equal(MessageResultKbn.OK, reply.Result);
            Assert.Null(reply.Error);
            Assert.Equal("3.2.1", reply.FixedInfoVersion);
        }

        /// <summary>
        /// The request asks for ResFormat 1. The reply lists parse to counts 1 through 11 in Lists
        /// order, and ColorReflectance is read from its file.
        /// </summary>
        [Fact]
        public void FixedInfoReadsEachListInlineOrFromItsFile()
        {
            using var unit = new UnitHarness();

            var reply = Run(unit, MessageKbn.GetFixedInfo, FixedInfoData(unit));

            Assert.Equal("<FixedInfo><ResFormat>1</ResFormat></FixedInfo>", unit.LastData(MessageKbn.GetFixedInfo));
            Assert.Equal(MessageResultKbn.OK, reply.Result);
            Assert.Equal(Enumerable.Range(1, 11).Select(n => (int?)n), FixedInfoCounts(reply.FixedInfo));
            Assert.NotNull(reply.FixedInfo.ColorReflectance);
        }

        /// <summary>
        /// The ColorInfo inline payload is replaced in its escaped form, because that is how it
        /// appears in the data. The ColorMode file is deleted. Only those two lists come back null,
        /// the others keep counts 3 to 11, and the result stays OK.
        /// </summary>
        [Fact]
        public void UnreadableFixedInfoBlockLeavesOnlyItsListNull()
        {
            using var unit = new UnitHarness();
            string data = FixedInfoData(unit).Replace(SecurityElement.Escape(Root("ColorInfo", "ColorInfos", 1)), "not xml");
            File.Delete(Path.Combine(unit.ReplyDir, "ColorMode.xml"));

            var reply = Run(unit, MessageKbn.GetFixedInfo, data);

            Assert.Equal(MessageResultKbn.OK, reply.Result);
            Assert.Equal(new int?[] { null, null }.Concat(Enumerable.Range(3, 9).Select(n => (int?)n)), FixedInfoCounts(reply.FixedInfo));
        }

        /// <summary>
        /// The harness is built with the format under test, and ResFormat follows it: 0 for File, 1
        /// for Cdata. That matches Block's DataFormat values for the reply.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void DeviceProfileSendsModelAndRefreshAndReadsProfilesInlineOrFromFile(bool file)
        {
            using var unit = new UnitHarness(file ? MessageDataFormatKbn.File : MessageDataFormatKbn.Cdata);

            var reply = Run(unit, MessageKbn.GetDeviceProfile, Block(unit, file, "DeviceProfileInfo", Root("DeviceProfile", "DeviceProfiles", 2)));

            Assert.Equal($"<DeviceProfileInfo><ResFormat>{(file ? 0 : 1)}</ResFormat><ModelInfoId>M7</ModelInfoId><ModelInternalCode>IC9</ModelInternalCode>"
                + "<Refresh>true</Refresh></DeviceProfileInfo>", unit.LastData(MessageKbn.GetDeviceProfile));
            Assert.Equal(MessageResultKbn.OK, reply.Result);
            Assert.Equal(2, reply.DeviceProfiles.Count);
        }

        /// <summary>
        /// The format is set on StartInfo.UnitCtrl after construction and still decides ResFormat.
        /// Unlike the device profile request, Refresh sits outside the InputProfile element.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void InputProfileAsksInTheControlUnitsFormatAndReadsProfilesInlineOrFromFile(bool file)
        {
            using var unit = new UnitHarness();
            unit.StartInfo.UnitCtrl.MsgDataFormat = file ? MessageDataFormatKbn.File : MessageDataFormatKbn.Cdata;

            var reply = Run(unit, MessageKbn.GetInputProfile, Block(unit, file, "InputProfile", Root("InputProfile", "InputProfiles", 3)));

            Assert.Equal($"<InputProfile><ResFormat>{(file ? 0 : 1)}</ResFormat></InputProfile><Refresh>true</Refresh>", unit.LastData(MessageKbn.GetInputProfile));
            Assert.Equal(MessageResultKbn.OK, reply.Result);
            Assert.Equal(3, reply.InputProfiles.Count);
        }

        /// <summary>
        /// Only J1 of the selected jobs is sent. CompositionArea goes out as SpecialColorArea. The
        /// reply's S1 and S2 fill both ReceiveJobIds and JobIds.
        /// </summary>
        [Fact]
        public void SpecialPlateSendsTheFirstSelectedJobWithDensitiesAndReturnsTheNewJobIds()
        {
            using var unit = new UnitHarness();

            var reply = Run(unit, MessageKbn.CreateSpecialPlate, "<Jobs>" + Job("S1") + Job("S2") + "</Jobs>");

            Assert.Equal("<Job><JobId>J1</JobId></Job><Densities>"
                + Elm("SendMsgCreateSpecialPlateDensityModel", "RLColorCode", "W", "Density", "80")
                + Elm("SendMsgCreateSpecialPlateDensityModel", "RLColorCode", "V", "Density", "50")
                + "</Densities><SpecialColorArea>A1</SpecialColorArea><AutoComposition>1</AutoComposition>", unit.LastData(MessageKbn.CreateSpecialPlate));
            Assert.Equal(MessageResultKbn.OK, reply.Result);
            Assert.Equal("P1", reply.DeviceName);
            Assert.Equal(new[] { "S1", "S2" }, reply.ReceiveJobIds);
            Assert.Equal(new[] { "S1", "S2" }, reply.JobIds);
        }

        /// <summary>
        /// Covers every kind Build handles. Each one must carry the error id and detail back and
        /// write "ErrorId : E7" to the harness log.
        /// </summary>
        [Theory]
        [InlineData(MessageKbn.JobArrange)]
        [InlineData(MessageKbn.ReleaseJobArrange)]
        [InlineData(MessageKbn.JobComposite)]
        [InlineData(MessageKbn.ReleaseJobComposite)]
        [InlineData(MessageKbn.GetFixedInfoVersion)]
        [InlineData(MessageKbn.GetFixedInfo)]
        [InlineData(MessageKbn.GetDeviceProfile)]
        [InlineData(MessageKbn.GetInputProfile)]
        [InlineData(MessageKbn.CreateSpecialPlate)]
        public void NgReplyCarriesItsErrorBack(MessageKbn kind)
        {
            using var unit = new UnitHarness();

            var reply = Run(unit, kind, "<Error><Id>E7</Id><ErrorCd>7</ErrorCd><Detail>unit busy</Detail></Error>", MessageResultKbn.NG);

            Assert.Equal(MessageResultKbn.NG, reply.Result);
            Assert.Equal("E7", reply.Error.Id);
            Assert.Equal("unit busy", reply.Error.Detail);
            Assert.Contains("ErrorId : E7", File.ReadAllText(unit.LogPath));
        }
    }
}
