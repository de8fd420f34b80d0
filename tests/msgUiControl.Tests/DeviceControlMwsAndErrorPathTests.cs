/*
 * Exercises device control, print resume, the MWS device and job uploads, job grouping and its
 * release, the task-returning send, and the failure paths through UnitHarness. Each test queues
 * the reply data for a message kind with Reply, sends the model unit.Detail builds from a fresh
 * ModelManagementModel, then compares the recorded data part and the parsed reply. Tag, List, Jobs
 * and Err build the XML for both the expected request and the queued reply, so the two share one
 * shape. The error-path tests also read the harness log to check what was written.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using cmnDataClassBases.Model;
using cmnUiBases.Const;
using cmnUiBases.Model;
using Xunit;
using K = cmnUiBases.Const.MessageConst.MessageKbn;
using R = cmnUiBases.Const.MessageConst.MessageResultKbn;

namespace msgUiControl.Tests
{
    /// <summary>Device control, print resume, MWS uploads, job grouping, the asynchronous send and the error paths.</summary>
    public class DeviceControlMwsAndErrorPathTests
    {
        /// <summary>
        /// The same job ids fill both SelectedJobs and UploadToMWSJobs. MsgArgInfo starts empty, so
        /// each test sets only the argument group its request reads.
        /// </summary>
        private static ModelManagementModel Mng(params string[] jobs) => new ModelManagementModel
        {
            DeviceRegisterInfo = new DeviceRegisterInfoModel { DeviceName = "P1" },
            MsgArgInfo = new MsgArgInfoModel(),
            SelectedJobs = jobs.Select(j => new SelectedJobModel { JobId = j }).ToList(),
            UploadToMWSJobs = jobs.ToList(),
        };

        private static string Tag(string name, string inner) => "<" + name + ">" + inner + "</" + name + ">";

        /// <summary>
        /// Wraps each value in its own item holding one field. For example, List("Devices", "X",
        /// "DeviceName", "P1", "P2") gives
        /// &lt;Devices&gt;&lt;X&gt;&lt;DeviceName&gt;P1&lt;/DeviceName&gt;&lt;/X&gt;&lt;X&gt;&lt;DeviceName&gt;P2&lt;/DeviceName&gt;&lt;/X&gt;&lt;/Devices&gt;.
        /// </summary>
        private static string List(string listTag, string itemTag, string field, params string[] values) =>
            Tag(listTag, string.Concat(values.Select(v => Tag(itemTag, Tag(field, v)))));

        private static string Jobs(params string[] ids) => List("Jobs", "MsgTagJobModel", "JobId", ids);

        /// <summary>
        /// The detail is prefixed with "unit says " so assertions can tell it apart from the id.
        /// </summary>
        private static string Err(string id) => Tag("Error", Tag("Id", id) + Tag("Detail", "unit says " + id));

        private static string Log(UnitHarness unit) => File.ReadAllText(unit.LogPath);

        /// <summary>
        /// A null setting group is left out of the data part entirely. In the reply, a setting
        /// reads OK when its element is present and NG when it is absent; with heater false,
        /// HeaterSetting is NG. The cases cover heater only, pinch only, and both.
        /// </summary>
        [Theory]
        [InlineData(true, false)]
        [InlineData(false, true)]
        [InlineData(true, true)]
        public void DeviceControlSendsTheGivenSettingsAndReturnsTheirResults(bool heater, bool pinch)
        {
            using var unit = new UnitHarness();
            var mng = Mng();
            mng.MsgArgInfo.RequestDeviceControl = new MsgArgRequestDeviceControl
            {
                HeaterSetting = heater ? new MsgArgReqDevCtrlAtHeater { Haeter1 = 40, Haeter3 = 45 } : null,
                PinchRollerSetting = pinch ? new MsgArgReqDevCtrlAtPinchRoller { PinchRollerPressurePrint = 2, PinchRollerPressureCutEnds = 3 } : null,
            };
            unit.Reply(K.RequestDeviceControl, Tag("DeviceName", "P1") + (heater ? Tag("HeaterSetting", "1") : "") + (pinch ? Tag("PinchRollerSetting", "1") : ""));

            var reply = unit.Send(unit.Detail.CreateSendMsgModelRequestDeviceControl(mng));

            Assert.Equal(Tag("DeviceName", "P1")
                + (heater ? Tag("HeaterSetting", Tag("Haeter1", "40") + Tag("Haeter3", "45")) : "")
                + (pinch ? Tag("PinchRollerSetting", Tag("PinchRollerPressurePrint", "2") + Tag("PinchRollerPressureCutEnds", "3")) : ""),
                unit.LastData(K.RequestDeviceControl));
            Assert.Contains("<ProcId>00007101</ProcId>", unit.LastRequest(K.RequestDeviceControl));
            Assert.Equal(R.OK, reply.Result);
            Assert.Equal("P1", reply.DeviceName);
            Assert.Equal(heater ? R.OK : R.NG, reply.RequestDeviceControl.HeaterSetting);
            Assert.Equal(pinch ? R.OK : R.NG, reply.RequestDeviceControl.PinchRollerSetting);
        }

        /// <summary>
        /// Only this device, P1, is sent, with DispCheckLamp under reDispLampPosition. The reply
        /// lists P1 and P2, and DeviceNames takes both.
        /// </summary>
        [Fact]
        public void PrintResumeSendsThisDeviceWithItsLampAndReturnsTheResumedDevices()
        {
            using var unit = new UnitHarness();
            var mng = Mng();
            mng.MsgArgInfo.LampPausedRestart = new MsgArgLampPausedRestart { DispCheckLamp = "2" };
            unit.Reply(K.PrintJobResume, List("Devices", "ReceiveMsgPrintJobResumeDeviceCnvModel", "DeviceName", "P1", "P2"));

            var reply = unit.Send(unit.Detail.CreateSendMsgModelPrintJobResume(mng));

            Assert.Equal(Tag("Devices", Tag("SendMsgPrintJobResumeDeviceCnvModel", Tag("DeviceName", "P1") + Tag("reDispLampPosition", "2"))),
                unit.LastData(K.PrintJobResume));
            Assert.Equal(R.OK, reply.Result);
            Assert.Equal("P1", reply.DeviceName);
            Assert.Equal(new[] { "P1", "P2" }, reply.DeviceNames);
            Assert.Null(reply.Error);
        }

        /// <summary>
        /// The names are sent as a device list. Each reply entry's registerStatus is keyed by its
        /// DeviceName.
        /// </summary>
        [Fact]
        public void UploadDevicesToMwsSendsTheNamesAndReturnsEachRegisterStatus()
        {
            using var unit = new UnitHarness();
            unit.Reply(K.UploadDevicesToMWS, Tag("Devices",
                Tag("MsgTagReceiveMsgDevices", Tag("DeviceName", "P1") + Tag("registerStatus", "1")) +
                Tag("MsgTagReceiveMsgDevices", Tag("DeviceName", "P2") + Tag("registerStatus", "0"))));

            var reply = unit.Send(unit.Detail.CreateSendMsgModelUploadDevicesoMWS(new List<string> { "P1", "P2" }));

            Assert.Equal(List("Devices", "MsgTagSendMsgDevices", "DeviceName", "P1", "P2"), unit.LastData(K.UploadDevicesToMWS));
            Assert.Contains("<ProcId>00006101</ProcId>", unit.LastRequest(K.UploadDevicesToMWS));
            Assert.Equal(R.OK, reply.Result);
            Assert.Equal(new Dictionary<string, string> { ["P1"] = "1", ["P2"] = "0" }, reply.mwsDeviceModel.registerStatus);
        }

        /// <summary>
        /// The second argument becomes ExecPredictRip true. In the reply, JobIds holds only the
        /// error job J3. Each unique group becomes a tuple of a false flag, the group Id, and its
        /// jobs.
        /// </summary>
        [Fact]
        public void UploadJobsToMwsSendsTheJobsAndReturnsErrorJobsAndUniqueGroups()
        {
            using var unit = new UnitHarness();
            unit.Reply(K.UploadJobsToMWS,
                List("ErrorJobs", "ReceiveMsgUploadJobsToMWSErrorJobCnvModel", "JobId", "J3") +
                Tag("UniqueJobIds", Tag("ReceiveMsgUploadJobsToMWSUniqueJobIdCnvModel", Tag("Id", "U1") + Jobs("J1", "J2"))));

            var reply = unit.Send(unit.Detail.CreateSendMsgModelUploadJobsToMWS(Mng("J1", "J2", "J3"), true));

            Assert.Equal(Tag("ExecPredictRip", "true") + Tag("DeviceName", "P1") + Jobs("J1", "J2", "J3"), unit.LastData(K.UploadJobsToMWS));
            Assert.Equal(R.OK, reply.Result);
            Assert.Equal(new[] { "J3" }, reply.JobIds);
            var group = Assert.Single(reply.ExecResultUniqueJobIds);
            Assert.False(group.Item1);
            Assert.Equal("U1", group.Item2);
            Assert.Equal(new[] { "J1", "J2" }, group.Item3.Select(j => j.JobId));
        }

        /// <summary>
        /// The grouping fields go out in the fixed order shown, followed by the selected jobs. The
        /// reply UID G-1 is what later processing follows.
        /// </summary>
        [Fact]
        public void JobGroupingSendsAlignmentsAndJobsAndReturnsTheUidToFollow()
        {
            using var unit = new UnitHarness();
            var mng = Mng("J1", "J2");
            mng.MsgArgInfo.Grouping = new MsgArgGrouping { IsForceGroupingCheck = "true", ScanAlignValue = "1", FeedAlignValue = "2", ScaleRateAlignValue = "3" };
            unit.Reply(K.JobGrouping, Tag("UID", "G-1"));

            var reply = unit.Send(unit.Detail.CreateSendMsgModelJobGrouping(mng));

            Assert.Equal(Tag("IsForceGroupingCheck", "true") + Tag("ScanAlignValue", "1") + Tag("FeedAlignValue", "2") + Tag("ScaleRateAlignValue", "3") + Jobs("J1", "J2"),
                unit.LastData(K.JobGrouping));
            Assert.Equal(R.OK, reply.Result);
            Assert.Equal("G-1", reply.ProcessingInfo.UID);
            Assert.Equal(new[] { "J1", "J2" }, reply.JobIds);
            Assert.Equal("P1", reply.DeviceName);
        }

        /// <summary>
        /// Only the job list is sent; no Grouping arguments are needed for the release.
        /// </summary>
        [Fact]
        public void ReleaseGroupingSendsOnlyTheJobsAndReturnsTheUid()
        {
            using var unit = new UnitHarness();
            unit.Reply(K.ReleaseJobGrouping, Tag("UID", "R-1"));

            var reply = unit.Send(unit.Detail.CreateSendMsgModelReleaseJobGrouping(Mng("J4")));

            Assert.Equal(Jobs("J4"), unit.LastData(K.ReleaseJobGrouping));
            Assert.Contains("<ProcId>00006117</ProcId>", unit.LastRequest(K.ReleaseJobGrouping));
            Assert.Equal(R.OK, reply.Result);
            Assert.Equal("R-1", reply.ProcessingInfo.UID);
        }

        /// <summary>
        /// One NG reply answers both sends, and RequestCount shows that both requests reached the
        /// server. The two request files must match byte for byte. Both parsed replies must agree
        /// on result, proc id, UID (read even on NG), error id, job id and message kinds.
        /// </summary>
        [Fact]
        public async Task AsynchronousSendReturnsTheSameParsedReplyAsTheSynchronousOne()
        {
            using var unit = new UnitHarness();
            unit.Reply(K.JobGrouping, Tag("UID", "G-7") + Err("W1"), R.NG);
            var mng = Mng("J1");
            mng.MsgArgInfo.Grouping = new MsgArgGrouping { ScanAlignValue = "5" };

            var sync = unit.Send(unit.Detail.CreateSendMsgModelJobGrouping(mng));
            var async = await unit.Proc.SendMessageTask(unit.Detail.CreateSendMsgModelJobGrouping(mng));

            Assert.Equal(2, unit.RequestCount(K.JobGrouping));
            var sent = unit.Server.RequestFiles(MessageConst.Id(K.JobGrouping)).Select(File.ReadAllText).ToArray();
            Assert.Equal(sent[0], sent[1]);
            Assert.Contains(Tag("ScanAlignValue", "5") + Jobs("J1"), sent[1]);
            foreach (var r in new[] { sync, async })
            {
                Assert.Equal((R.NG, "00006105", "G-7", "W1", "J1"), (r.Result, r.ProcId, r.ProcessingInfo.UID, r.Error.Id, r.JobIds.Single()));
                Assert.Equal((K.JobGrouping, K.JobGrouping), (r.MessageKbn, r.ParentMessageKbn));
            }
        }

        /// <summary>
        /// One reply string carries the elements both kinds read. On NG only the error is copied,
        /// so RequestDeviceControl and DeviceNames stay null. DeviceName is P1 from the sent model,
        /// not X9 from the reply.
        /// </summary>
        [Theory]
        [InlineData(K.RequestDeviceControl)]
        [InlineData(K.PrintJobResume)]
        public void NgReplyCopiesOnlyTheErrorForParsersThatFillOnOk(K kind)
        {
            using var unit = new UnitHarness();
            var mng = Mng();
            mng.MsgArgInfo.RequestDeviceControl = new MsgArgRequestDeviceControl { HeaterSetting = new MsgArgReqDevCtrlAtHeater { Haeter2 = 50 } };
            mng.MsgArgInfo.LampPausedRestart = new MsgArgLampPausedRestart { DispCheckLamp = "1" };
            unit.Reply(kind, Tag("DeviceName", "X9") + Tag("HeaterSetting", "1") + List("Devices", "ReceiveMsgPrintJobResumeDeviceCnvModel", "DeviceName", "X9") + Err("E9"), R.NG);

            var reply = unit.Send(kind == K.PrintJobResume ? unit.Detail.CreateSendMsgModelPrintJobResume(mng) : unit.Detail.CreateSendMsgModelRequestDeviceControl(mng));

            Assert.Equal(R.NG, reply.Result);
            Assert.Equal(("E9", "unit says E9"), (reply.Error.Id, reply.Error.Detail));
            Assert.Null(reply.RequestDeviceControl);
            Assert.Null(reply.DeviceNames);
            Assert.Equal("P1", reply.DeviceName);
            Assert.Contains("ErrorId : E9", Log(unit));
        }

        /// <summary>
        /// An unclosed &lt;Devices&gt; or an empty data part still leaves the result OK with no
        /// error and no parsed lists. The log records "Result OK".
        /// </summary>
        [Theory]
        [InlineData(K.UploadDevicesToMWS, "<Devices>")]
        [InlineData(K.PrintJobResume, "")]
        public void TolerantParsersKeepOkOnAnEmptyOrUnreadableDataPart(K kind, string data)
        {
            using var unit = new UnitHarness();
            var mng = Mng();
            mng.MsgArgInfo.LampPausedRestart = new MsgArgLampPausedRestart();
            unit.Reply(kind, data);

            var reply = unit.Send(kind == K.PrintJobResume ? unit.Detail.CreateSendMsgModelPrintJobResume(mng) : unit.Detail.CreateSendMsgModelUploadDevicesoMWS(new List<string> { "P1" }));

            Assert.Equal(R.OK, reply.Result);
            Assert.Null(reply.Error);
            Assert.Null(reply.DeviceNames);
            Assert.Null(reply.mwsDeviceModel?.registerStatus);
            Assert.Contains("Result OK", Log(unit));
        }

        /// <summary>
        /// Either unit.Server is stopped, so no reply arrives, or the UID element is left unclosed.
        /// Both give NG, UsingDevice false, an empty error id and a detail naming the cause. The
        /// log holds [ERROR] and the same detail. JobIds still comes from the sent model.
        /// </summary>
        [Theory]
        [InlineData(true, "Unknown Error !!")]
        [InlineData(false, "Receive Data Format Error : JobGrouping")]
        public void NoReplyOrAnUnreadableDataPartGivesNgAndIsLogged(bool standInDown, string detail)
        {
            using var unit = new UnitHarness();
            var mng = Mng("J1");
            mng.MsgArgInfo.Grouping = new MsgArgGrouping();
            unit.Reply(K.JobGrouping, "<UID>G-1");
            if (standInDown)
            {
                unit.Server.Stop();
            }

            var reply = unit.Send(unit.Detail.CreateSendMsgModelJobGrouping(mng));

            Assert.Equal(R.NG, reply.Result);
            Assert.False(reply.UsingDevice);
            Assert.Equal(string.Empty, reply.Error.Id);
            Assert.Contains(detail, reply.Error.Detail);
            Assert.Contains("[ERROR]", Log(unit));
            Assert.Contains("Detail : " + reply.Error.Detail, Log(unit));
            Assert.Equal(new[] { "J1" }, reply.JobIds);
        }
    }
}
