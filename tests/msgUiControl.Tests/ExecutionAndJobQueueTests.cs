/*
 * Sends execution, job-queue control and termination requests through the harness and checks the
 * exact data part sent and the parsed reply. Mng builds one management model with device P1, an
 * optional cutter C1 and execute arguments for parent jobs J1 and J2, and BuildExec maps each
 * execute kind to its factory method. Groups writes a reply of unique job groups, each an Id
 * followed by its job ids, under an element name derived from the kind. Err writes an Error block
 * with code 9. The tests cover success, NG, OK replies that still carry an Error, a missing cutter
 * and an unreadable reply.
 */
using System.Collections.Generic;
using System.Linq;
using cmnDataClassBases.Const;
using cmnDataClassBases.Model;
using cmnUiBases.Model;
using cmnUiBases.MsgModel;
using msgUiControl.Proc;
using Xunit;
using static cmnUiBases.Const.MessageConst;

namespace msgUiControl.Tests
{
    /// <summary>Execution kinds, job-queue control and termination, end to end through ProcMessage.</summary>
    public class ExecutionAndJobQueueTests
    {
        /// <summary>
        /// Passing cutterId null leaves the cutter registration out, which the no-cutter test
        /// relies on. Each parent job gets print and cut output directories /p/&lt;job&gt; and
        /// /c/&lt;job&gt;.
        /// </summary>
        private static ModelManagementModel Mng(MessageKbn kind, string cutterId = "C1") => new ModelManagementModel
        {
            DeviceRegisterInfo = new DeviceRegisterInfoModel
            {
                DeviceName = "P1",
                CutterDeviceRegisterInfo = cutterId == null ? null : new CutterDeviceRegisterInfoModel { DeviceId = cutterId }
            },
            MsgArgInfo = new MsgArgInfoModel
            {
                Execute = new MsgArgExecute
                {
                    MsgKbn = kind,
                    ParentJobs = new[] { "J1", "J2" }.Select(j => new ParentJobsModelModel
                    { ParentJob = j, PrintFileOutputDirectory = "/p/" + j, CutFileOutputDirectory = "/c/" + j }).ToList(),
                    RipMode = 1,
                    DeleteRipped = "1",
                    DeleteJob = "0",
                    XyCutterMarkPrint = "1",
                    Rotate = "90"
                }
            }
        };

        /// <summary>
        /// Any kind not listed falls back to ExecCutAfterPrint.
        /// </summary>
        private static SendMessageModel BuildExec(ProcMsgDetail d, MessageKbn kind, ModelManagementModel m) => kind switch
        {
            MessageKbn.ExecRipOnly => d.CreateSendMsgModelExecRipOnly(m),
            MessageKbn.ExecPrintOnly => d.CreateSendMsgModelExecPrintOnly(m),
            MessageKbn.ExecCutOnly => d.CreateSendMsgModelExecCutOnly(m),
            MessageKbn.ExecPrintAfterRip => d.CreateSendMsgModelExecPrintAfterRip(m),
            MessageKbn.ExecRipAndPrint => d.CreateSendMsgModelExecRipAndPrint(m),
            MessageKbn.ExecCutAfterRipPrint => d.CreateSendMsgModelExecCutAfterRipPrint(m),
            _ => d.CreateSendMsgModelExecCutAfterPrint(m),
        };

        private static string Tag(string name, string inner) => $"<{name}>{inner}</{name}>";

        /// <summary>
        /// Each array is one group: element 0 is the unique id and the rest are its job ids. For
        /// ExecRipOnly and {U1,J1,J2} this yields a ReceiveMsgExecRipOnlyDetailModel with Id U1 and
        /// two MsgTagJobModel entries.
        /// </summary>
        private static string Groups(MessageKbn kind, params string[][] groups) => Tag("UniqueJobIds", string.Concat(groups.Select(g =>
            Tag($"ReceiveMsg{kind}DetailModel", Tag("Id", g[0]) + Tag("Jobs", string.Concat(g.Skip(1).Select(j => Tag("MsgTagJobModel", Tag("JobId", j)))))))));

        /// <summary>
        /// Error block with ErrorCd 9 and Detail "detail &lt;id&gt;", both of which the NG test
        /// checks.
        /// </summary>
        private static string Err(string id) => Tag("Error", Tag("Id", id) + Tag("ErrorCd", "9") + Tag("Detail", "detail " + id));

        /// <summary>
        /// tail is the one kind-specific flag a kind sends after DeleteJob. flag is the execute
        /// mode expected on every returned group: sequential for rip only and print only, plain
        /// Exec for the rest.
        /// </summary>
        [Theory]
        [InlineData(MessageKbn.ExecRipOnly, "", CmnConst.JobExecuteFlagKbn.ExecSequential)]
        [InlineData(MessageKbn.ExecPrintOnly, "<XyCutterMarkPrint>1</XyCutterMarkPrint>", CmnConst.JobExecuteFlagKbn.ExecSequential)]
        [InlineData(MessageKbn.ExecCutOnly, "<Rotate>90</Rotate>", CmnConst.JobExecuteFlagKbn.Exec)]
        [InlineData(MessageKbn.ExecPrintAfterRip, "", CmnConst.JobExecuteFlagKbn.Exec)]
        [InlineData(MessageKbn.ExecRipAndPrint, "", CmnConst.JobExecuteFlagKbn.Exec)]
        [InlineData(MessageKbn.ExecCutAfterRipPrint, "", CmnConst.JobExecuteFlagKbn.Exec)]
        [InlineData(MessageKbn.ExecCutAfterPrint, "", CmnConst.JobExecuteFlagKbn.Exec)]
        public void ExecutionSendsItsJobsAndReturnsTheUniqueJobGroups(MessageKbn kind, string tail, CmnConst.JobExecuteFlagKbn flag)
        {
            using var unit = new UnitHarness();
            unit.Reply(kind, Groups(kind, new[] { "U1", "J1", "J2" }, new[] { "U2", "J3" }));

            var reply = unit.Send(BuildExec(unit.Detail, kind, Mng(kind)));

            // Rip only sends RipMode and bare job ids. Every other kind sends each job with its
            // print and cut directories, then DeleteRipped, DeleteJob and the tail.
            string jobs = kind == MessageKbn.ExecRipOnly
                ? Tag("RipMode", "1") + Tag("Jobs", Tag("MsgTagJobModel", Tag("JobId", "J1")) + Tag("MsgTagJobModel", Tag("JobId", "J2")))
                : Tag("Jobs", string.Concat(new[] { "J1", "J2" }.Select(j => Tag("MsgTagExecFileOutputModel",
                    Tag("JobId", j) + Tag("PrintExecFileOutput", "/p/" + j) + Tag("CutExecFileOutput", "/c/" + j)))))
                    + Tag("DeleteRipped", "1") + Tag("DeleteJob", "0") + tail;
            Assert.Equal(jobs, unit.LastData(kind));
            Assert.Equal(MessageResultKbn.OK, reply.Result);
            Assert.Null(reply.Error);
            Assert.Equal(Id(kind), reply.ProcId);
            Assert.Equal(kind, reply.ParentMessageKbn);
            Assert.Equal("P1", reply.DeviceName);
            Assert.Equal(new[] { "J1", "J2" }, reply.JobIds);
            Assert.Equal(new[] { "U1", "U2" }, reply.ExecUniqueJobIds.Select(t => t.Item1));
            Assert.All(reply.ExecUniqueJobIds, t => Assert.Equal(flag, t.Item2));
            Assert.Equal(new[] { "J1", "J2" }, reply.ExecUniqueJobIds[0].Item3);
            Assert.Equal(new[] { "J3" }, reply.ExecUniqueJobIds[1].Item3);
            if (kind == MessageKbn.ExecRipOnly)
            {
                // RipMode 1 in the argument is expected back as ModePredictRip.
                Assert.Equal(DefaultPropConst.RipOnlyRipModeKnd.ModePredictRip, reply.ExecRipOnly_RipMode);
            }
        }

        /// <summary>
        /// Stop and Start take a parent kind and echo it back. Cancel takes none and is expected to
        /// report itself as the parent.
        /// </summary>
        [Theory]
        [InlineData(MessageKbn.StopJobQueue, MessageKbn.ExecRipAndPrint)]
        [InlineData(MessageKbn.StartJobQueue, MessageKbn.ExecRipAndPrint)]
        [InlineData(MessageKbn.CancelJobQueue, MessageKbn.CancelJobQueue)]
        public void JobQueueControlSendsDeviceAndCutterAndAnNgReplyCarriesItsError(MessageKbn kind, MessageKbn parent)
        {
            using var unit = new UnitHarness();
            unit.Reply(kind, Err("E7"), MessageResultKbn.NG);
            var m = Mng(kind);
            var send = kind == MessageKbn.StopJobQueue ? unit.Detail.CreateSendMsgModelStopJobQueue(m, parent)
                : kind == MessageKbn.StartJobQueue ? unit.Detail.CreateSendMsgModelStartJobQueue(m, parent)
                : unit.Detail.CreateSendMsgModelCancelJobQueue(m);

            var reply = unit.Send(send);

            // The data part lists the device and, separately, the device with its cutter, under
            // element names that include the kind.
            Assert.Equal(Tag("Device", Tag($"MsgTag{kind}Model", Tag("DeviceName", "P1")))
                + Tag("CutterDevice", Tag($"MsgTag{kind}CutterDeviceModel", Tag("DeviceName", "P1") + Tag("CutterDeviceName", "C1"))),
                unit.LastData(kind));
            Assert.Equal(MessageResultKbn.NG, reply.Result);
            Assert.Equal("E7", reply.Error.Id);
            Assert.Equal("9", reply.Error.ErrorCd);
            Assert.Equal("detail E7", reply.Error.Detail);
            Assert.Equal(kind, reply.MessageKbn);
            Assert.Equal(parent, reply.ParentMessageKbn);
            Assert.Equal("P1", reply.DeviceName);
            Assert.Equal("C1", reply.CutterDeviceName);
        }

        [Theory]
        [InlineData(MessageKbn.Terminate)]
        [InlineData(MessageKbn.ForcedTerminate)]
        public void TerminationSendsAnEmptyDataPartAndItsReplyIsParsed(MessageKbn kind)
        {
            using var unit = new UnitHarness();
            unit.Reply(kind, Err("E1"));

            var reply = unit.Send(kind == MessageKbn.Terminate
                ? unit.Detail.CreateSendMsgModelTerminate() : unit.Detail.CreateSendMsgModelForcedTerminate());

            Assert.Contains(Tag("ProcId", Id(kind)), unit.LastRequest(kind));
            Assert.Equal("", unit.LastData(kind));
            Assert.Equal(MessageResultKbn.OK, reply.Result);
            Assert.Equal(kind, reply.MessageKbn);
            Assert.Equal("E1", reply.Error.Id);
        }

        /// <summary>
        /// Both replies are OK but carry an Error. Execution keeps it in reply.Error while queue
        /// control drops it, and neither has groups because the reply has none.
        /// </summary>
        [Theory]
        [InlineData(MessageKbn.ExecCutOnly, true)]
        [InlineData(MessageKbn.StopJobQueue, false)]
        public void AnErrorInAnOkReplyIsKeptByExecutionAndDroppedByQueueControl(MessageKbn kind, bool kept)
        {
            using var unit = new UnitHarness();
            unit.Reply(kind, Err("E2"));
            var m = Mng(kind);

            // Stop is built here without a parent argument.
            var reply = unit.Send(kind == MessageKbn.StopJobQueue ? unit.Detail.CreateSendMsgModelStopJobQueue(m) : BuildExec(unit.Detail, kind, m));

            Assert.Equal(MessageResultKbn.OK, reply.Result);
            Assert.Equal(kept ? "E2" : null, reply.Error?.Id);
            Assert.Empty(reply.ExecUniqueJobIds);
        }

        /// <summary>
        /// Without a cutter, the CutterDevice entry is still sent, with an empty CutterDeviceName.
        /// A Stop built without a parent reports StopJobQueue as its own parent.
        /// </summary>
        [Fact]
        public void QueueControlWithoutCutterSendsAnEmptyCutterEntryUnderItsOwnKind()
        {
            using var unit = new UnitHarness();
            unit.Reply(MessageKbn.StopJobQueue, Err("E3"), MessageResultKbn.NG);

            var reply = unit.Send(unit.Detail.CreateSendMsgModelStopJobQueue(Mng(MessageKbn.StopJobQueue, cutterId: null)));

            Assert.Contains(Tag("CutterDevice", Tag("MsgTagStopJobQueueCutterDeviceModel", Tag("DeviceName", "P1") + "<CutterDeviceName />")),
                unit.LastData(MessageKbn.StopJobQueue));
            Assert.Equal(MessageKbn.StopJobQueue, reply.ParentMessageKbn);
            Assert.Equal("", reply.CutterDeviceName);
        }

        /// <summary>
        /// The reply is an unclosed UniqueJobIds element. The result becomes NG with a format error
        /// naming the kind, but JobIds and RipMode still come from the request.
        /// </summary>
        [Fact]
        public void AnUnreadableExecutionReplyIsNgButKeepsTheRequestsJobsAndRipMode()
        {
            using var unit = new UnitHarness();
            unit.Reply(MessageKbn.ExecRipOnly, "<UniqueJobIds>");

            var reply = unit.Send(unit.Detail.CreateSendMsgModelExecRipOnly(Mng(MessageKbn.ExecRipOnly)));

            Assert.Equal(MessageResultKbn.NG, reply.Result);
            Assert.Contains("Receive Data Format Error : ExecRipOnly", reply.Error.Detail);
            Assert.Equal(new[] { "J1", "J2" }, reply.JobIds);
            Assert.Equal(DefaultPropConst.RipOnlyRipModeKnd.ModePredictRip, reply.ExecRipOnly_RipMode);
            Assert.Empty(reply.ExecUniqueJobIds);
        }
    }
}
