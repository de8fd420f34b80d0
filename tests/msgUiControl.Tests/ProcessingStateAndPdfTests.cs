/*
 * Tests, through UnitHarness, how the library builds requests and parses replies for processing
 * state, limits, the work folder, hot-folder jobs, PDF creation and the job-execution check. In
 * each test, the harness's server answers a request kind with the reply file written by Reply or
 * ReplyRaw. Each test sends a request built by ProcMsgDetail, directly or through Build. It then
 * checks both the request the server recorded (its ProcId and its data part) and the parsed
 * ReceiveMessageModel. Polling tests go through ProcessingStateTask via Poll, and some rewrite the
 * reply file mid-poll to change the state the server returns.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using cmnDataClassBases.Const;
using cmnDataClassBases.Model;
using cmnUiBases.Model;
using cmnUiBases.MsgModel;
using Xunit;
using static cmnUiBases.Const.MessageConst;

namespace msgUiControl.Tests
{
    /// <summary>Processing state and its polling, limits, work folder, hot-folder jobs, PDFs and the execution check.</summary>
    public class ProcessingStateAndPdfTests
    {
        /// <summary>
        /// One Error element reused in three ways: as a whole top-level reply, nested in a
        /// processing-state data part, and as the data part of NG replies; the asserts expect Id
        /// E7, ErrorCd 7 and Detail "unit busy" from it.
        /// </summary>
        private const string Err = "<Error><Id>E7</Id><ErrorCd>7</ErrorCd><Detail>unit busy</Detail></Error>";

        /// <summary>
        /// Builds a processing-state data part with UID U1 and zero arrangement and grouping
        /// results, with rest appended for Jobs or an Error. In these tests 2 gives NormalEnd, 3
        /// gives Error, 1 keeps polling going, and 9 is a value with no matching state.
        /// </summary>
        private static string State(int state, string rest = "") =>
            "<UID>U1</UID><ProcessingState>" + state + "</ProcessingState><ArrangementResult>0</ArrangementResult><GroupingResult>0</GroupingResult>" + rest;

        /// <summary>
        /// Builds one execution entry with a key, an execute flag string, its job ids, and
        /// IsPredictRip written as lowercase true or false.
        /// </summary>
        private static string Exec(string key, string flag, bool predict, params string[] jobs) =>
            "<ReceiveMsgCheckJobExecutionExecuteUniqueJobIDCnvModel><Key>" + key + "</Key><JobExecuteFlag>" + flag + "</JobExecuteFlag><JobIds>" +
            string.Concat(jobs.Select(j => "<ReceiveMsgCheckJobExecutionJobIdCnvModel><Key>" + j + "</Key></ReceiveMsgCheckJobExecutionJobIdCnvModel>")) +
            "</JobIds><IsPredictRip>" + (predict ? "true" : "false") + "</IsPredictRip></ReceiveMsgCheckJobExecutionExecuteUniqueJobIDCnvModel>";

        /// <summary>
        /// Fills the fields of every PDF type at once, so the PDF theory can show which fields each
        /// type sends. The registered device P1 differs from the PDF device P2, which shows which
        /// name each request takes. JobExecutionParam supplies the parent kind ExecRipOnly and
        /// UniqueJobID UJ1 for the execution check.
        /// </summary>
        private static ModelManagementModel Mng(int pdfType = PDFConst.PDFTYPE_JIGOUTLINE, string filePath = "/out/a.pdf") => new ModelManagementModel
        {
            DeviceRegisterInfo = new DeviceRegisterInfoModel { DeviceName = "P1" },
            MsgArgInfo = new MsgArgInfoModel
            {
                CreatePdf = new MsgArgCreatePdf
                {
                    PdfType = pdfType, DeviceName = "P2", FilePath = filePath, JigParam = "jig9",
                    DiameterofWork = "80", ScaleLength = "5", LineWidth = "0.3", LineColor = "K", LineColorDensity = "100",
                    ColorSpace = 18, Favorite = "Fav", ColorChartName = "Chart1"
                },
                JobExecutionParam = new MsgArgJobExecutionParam { ParentMessageKbn = MessageKbn.ExecRipOnly, UniqueJobID = "UJ1" }
            }
        };

        /// <summary>
        /// The default arm builds the execution check, so CheckJobExecution and any kind not listed
        /// land there.
        /// </summary>
        private static SendMessageModel Build(UnitHarness unit, MessageKbn kind) => kind switch
        {
            MessageKbn.GetProcessingState => unit.Detail.CreateSendMsgModelGetProcessingState(MessageKbn.ExecRipOnly, "P1", "U1"),
            MessageKbn.GetLimit => unit.Detail.CreateSendMsgModelGetLimit(),
            MessageKbn.SaveWorkFolder => unit.Detail.CreateSendMsgModelSaveWorkFolder("/work/in"),
            MessageKbn.CreateHotFolderJob => unit.Detail.CreateSendMsgModelCreateHotFolderJob("{\"File\":\"a.pdf\"}"),
            MessageKbn.CreatePdf => unit.Detail.CreateSendMsgModelCreatePdf(Mng()),
            _ => unit.Detail.CreateSendMsgModelCheckJobExecution(Mng()),
        };

        /// <summary>
        /// Starts ProcessingStateTask and runs whilePolling on the test thread while the task keeps
        /// polling. It then waits for the task to finish and returns the one reply the callback
        /// received.
        /// </summary>
        private static async Task<ReceiveMessageModel> Poll(UnitHarness unit, SendMessageModel send, Action whilePolling = null)
        {
            ReceiveMessageModel got = null;
            int calls = 0;
            Task task = unit.Proc.ProcessingStateTask(send, r => { got = r; calls++; });
            whilePolling?.Invoke();
            // WaitAsync throws a TimeoutException after 20 seconds, so a poll that never ends
            // fails the test instead of hanging it.
            await task.WaitAsync(TimeSpan.FromSeconds(20));
            // Exactly one callback means polling reports only its final reply, not each
            // intermediate one.
            Assert.Equal(1, calls);
            return got;
        }

        [Fact]
        public void ProcessingStateJobSendsUidAndReturnsStateAndJobs()
        {
            using var unit = new UnitHarness();
            unit.Reply(MessageKbn.GetProcessingState, State(2, "<Jobs><MsgTagJobModel><JobId>J1</JobId></MsgTagJobModel></Jobs>"));

            var reply = unit.Send(Build(unit, MessageKbn.GetProcessingState));

            Assert.Contains("<ProcId>0007000A</ProcId>", unit.LastRequest(MessageKbn.GetProcessingState));
            // The data part holds only the UID element.
            Assert.Equal("<UID>U1</UID>", unit.LastData(MessageKbn.GetProcessingState));
            Assert.Equal(MessageResultKbn.OK, reply.Result);
            Assert.Equal("U1", reply.ProcessingInfo.UID);
            Assert.Equal(ProcessingStateKbn.NormalEnd, reply.ProcessingInfo.ProcessingState);
            Assert.Equal(ArrangementConst.ArrangementResultKbn.None, reply.ArrangementResult);
            Assert.Equal(JobGroupingConst.GroupingResultKbn.None, reply.GroupingResult);
            // Job ids come from the reply's Jobs list, while the parent kind and device name P1
            // come from the request, because State writes no device name.
            Assert.Equal(new[] { "J1" }, reply.ReceiveJobIds);
            Assert.Equal(MessageKbn.ExecRipOnly, reply.ParentMessageKbn);
            Assert.Equal("P1", reply.DeviceName);
            Assert.Null(reply.Error);
        }

        [Fact]
        public void UnknownProcessingStateFallsBackToProcessing()
        {
            using var unit = new UnitHarness();
            unit.Reply(MessageKbn.GetProcessingState, State(9));

            var reply = unit.Send(Build(unit, MessageKbn.GetProcessingState));

            // An unrecognized state value such as 9 is read as Processing.
            Assert.Equal(ProcessingStateKbn.Processing, reply.ProcessingInfo.ProcessingState);
            // With no Jobs element the list is empty, not null.
            Assert.Empty(reply.ReceiveJobIds);
        }

        [Fact]
        public async Task PollingGoesOnThroughProcessingUntilNormalEnd()
        {
            using var unit = new UnitHarness();
            unit.Reply(MessageKbn.GetProcessingState, State(1));
            // Reply files are named by the kind's id, so this is the file the server answers from.
            string path = Path.Combine(unit.ReplyDir, Id(MessageKbn.GetProcessingState) + ".xml");

            var reply = await Poll(unit, Build(unit, MessageKbn.GetProcessingState), () =>
            {
                // Waiting for a second request proves the poll repeated while the state was 1; the
                // harness's 50 ms renew time keeps this wait short.
                Assert.True(SpinWait.SpinUntil(() => unit.RequestCount(MessageKbn.GetProcessingState) >= 2, 10000));
                // The new reply, with State(1) swapped for State(2), is written to a temporary
                // file and moved over the reply path, so the server is not left reading a partly
                // written file.
                File.Move(unit.WriteFile("next.tmp", File.ReadAllText(path).Replace(State(1), State(2))), path, true);
            });

            Assert.Equal(ProcessingStateKbn.NormalEnd, reply.ProcessingInfo.ProcessingState);
            Assert.True(unit.RequestCount(MessageKbn.GetProcessingState) >= 2);
            // An ExecRipOnly parent gives UsingDevice true.
            Assert.True(reply.UsingDevice);
            Assert.Equal("<UID>U1</UID>", unit.LastData(MessageKbn.GetProcessingState));
        }

        [Theory]
        [InlineData(MessageKbn.DeleteJob)]
        [InlineData(MessageKbn.DeleteRip)]
        [InlineData(MessageKbn.BackupJob)]
        [InlineData(MessageKbn.SaveWorkFolder)]
        public async Task PollReplyCarriesTheParentsContext(MessageKbn parent)
        {
            using var unit = new UnitHarness();
            unit.Reply(MessageKbn.GetProcessingState, State(3));
            // Every parent-specific field is set whatever the parent is, so the asserts show that
            // the reply copies only the fields belonging to that parent.
            var send = unit.Detail.CreateSendMsgModelGetProcessingState(parent, "P1", "U1");
            var target = new TargetParameterModel { ParameterType = ParameterTypeKbn.ColorChart, DeleteFileName = "chart.xml", ColorChart = new ColorChartModel { ColorSpace = 18 } };
            send.DeleteJob = new SendMsgDeleteJobModel { Target = target };
            send.JobIds = new() { "J7" };
            send.BackupJob = new SendMsgBackupJobCnvModel { JobDelete = "1" };

            var reply = await Poll(unit, send);

            // State 3 ends polling after a single reply.
            Assert.Equal(ProcessingStateKbn.Error, reply.ProcessingInfo.ProcessingState);
            // For example, with parent DeleteRip only ReceiveJobIds gets J7, while Target and
            // DeleteFileName stay null and ColorSpace stays 0.
            Assert.Equal(parent == MessageKbn.DeleteJob ? target : null, reply.Target);
            Assert.Equal(parent == MessageKbn.DeleteJob ? "chart.xml" : null, reply.DeleteFileName);
            Assert.Equal(parent == MessageKbn.DeleteJob ? 18 : 0, reply.ColorSpace);
            Assert.Equal(parent == MessageKbn.DeleteRip ? new[] { "J7" } : new string[0], reply.ReceiveJobIds);
            Assert.Equal(parent == MessageKbn.BackupJob ? "1" : null, reply.ProcessingInfo.AfterJobDelete);
            // Of the four parents, only SaveWorkFolder gives UsingDevice false.
            Assert.Equal(parent != MessageKbn.SaveWorkFolder, reply.UsingDevice);
            Assert.Equal(parent, reply.ParentMessageKbn);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public async Task PollingStopsOnAReplyCarryingAnError(bool topLevel)
        {
            using var unit = new UnitHarness();
            // The top-level error has no Header, which gives NG. The nested error sits beside
            // state 1 in an OK reply, a state that would otherwise keep polling.
            if (topLevel)
                unit.ReplyRaw(MessageKbn.GetProcessingState, "<?xml version=\"1.0\" encoding=\"utf-8\"?><Message>" + Err + "</Message>");
            else
                unit.Reply(MessageKbn.GetProcessingState, State(1, Err));
            var send = unit.Detail.CreateSendMsgModelGetProcessingState(MessageKbn.BackupJob, "P1", "U1");
            send.BackupJob = new SendMsgBackupJobCnvModel { JobDelete = "0" };

            var reply = await Poll(unit, send);

            // A single request proves that an error in the reply stops the poll at once.
            Assert.Equal(1, unit.RequestCount(MessageKbn.GetProcessingState));
            // Result is NG for the top-level error and stays OK for the nested one, yet Error is
            // filled either way.
            Assert.Equal(topLevel ? MessageResultKbn.NG : MessageResultKbn.OK, reply.Result);
            Assert.Equal("E7", reply.Error.Id);
            Assert.Equal("unit busy", reply.Error.Detail);
            // AfterJobDelete comes from the request's BackupJob.JobDelete and is kept even on an
            // error reply.
            Assert.Equal("0", reply.ProcessingInfo.AfterJobDelete);
        }

        [Fact]
        public void LimitJobSendsAnEmptyDataPartAndReadsTheInlineLimit()
        {
            using var unit = new UnitHarness();
            // The Limit value is escaped XML that is parsed into reply.Limit.
            unit.Reply(MessageKbn.GetLimit, "<Limit><Value>&lt;LimitPropModel /&gt;</Value></Limit>");

            var reply = unit.Send(Build(unit, MessageKbn.GetLimit));

            Assert.Contains("<ProcId>00060006</ProcId>", unit.LastRequest(MessageKbn.GetLimit));
            // This request has an empty data part.
            Assert.Equal("", unit.LastData(MessageKbn.GetLimit));
            Assert.Equal(MessageResultKbn.OK, reply.Result);
            Assert.NotNull(reply.Limit);
            Assert.Null(reply.Error);
        }

        [Fact]
        public void WorkFolderJobSendsThePathAndReturnsTheUid()
        {
            using var unit = new UnitHarness();
            unit.Reply(MessageKbn.SaveWorkFolder, "<UID>U5</UID>");

            var reply = unit.Send(Build(unit, MessageKbn.SaveWorkFolder));

            Assert.Contains("<ProcId>00060007</ProcId>", unit.LastRequest(MessageKbn.SaveWorkFolder));
            // The path given to the builder is sent as the only data element.
            Assert.Equal("<WorkFolderPath>/work/in</WorkFolderPath>", unit.LastData(MessageKbn.SaveWorkFolder));
            Assert.Equal(MessageResultKbn.OK, reply.Result);
            Assert.Equal("U5", reply.ProcessingInfo.UID);
            // Unlike the poll parents, a work-folder reply gives UsingDevice false.
            Assert.False(reply.UsingDevice);
        }

        [Fact]
        public void HotFolderJobSendsTheJobStringAndTakesTheJobIds()
        {
            using var unit = new UnitHarness();
            // Builds one job element of a hot-folder reply from a job key and its file name.
            string job(string key, string file) =>
                "<ReceiveMsgCreateHotFolderJobJobCnvModel><Key>" + key + "</Key><FileName>" + file + "</FileName></ReceiveMsgCreateHotFolderJobJobCnvModel>";
            unit.Reply(MessageKbn.CreateHotFolderJob,
                "<UniqueJobId><Key>UJ3</Key></UniqueJobId><DeviceName>P3</DeviceName><Jobs>" + job("J1", "a.pdf") + job("J2", "b.pdf") + "</Jobs>");

            var reply = unit.Send(Build(unit, MessageKbn.CreateHotFolderJob));

            Assert.Contains("<ProcId>0002000D</ProcId>", unit.LastRequest(MessageKbn.CreateHotFolderJob));
            // The job string is passed unchanged as JSON text inside a CDataString element.
            Assert.Equal("<CDataString>{\"File\":\"a.pdf\"}</CDataString>", unit.LastData(MessageKbn.CreateHotFolderJob));
            Assert.Equal(MessageResultKbn.OK, reply.Result);
            Assert.Equal("UJ3", reply.UniqueJobId);
            Assert.Equal("P3", reply.DeviceName);
            // File names and job ids keep the order of the reply's Jobs list.
            Assert.Equal(new[] { "a.pdf", "b.pdf" }, reply.CreateHotFolderJobModels.Select(m => m.FileName));
            Assert.Equal(new[] { "J1", "J2" }, reply.JobIds);
        }

        /// <summary>
        /// Each PDF type sends its own fields in a fixed order. Circumference sends neither a
        /// device nor a path. A color chart with an empty path omits OutputFilePath but keeps
        /// Favorite.
        /// </summary>
        [Theory]
        [InlineData(PDFConst.PDFTYPE_JIGOUTLINE, "/out/a.pdf",
            "<PdfType>1</PdfType><DeviceName>P2</DeviceName><JigParam>jig9</JigParam><OutputFilePath>/out/a.pdf</OutputFilePath>")]
        [InlineData(PDFConst.PDFTYPE_CIRCUMFERENCE, "/out/a.pdf",
            "<PdfType>2</PdfType><DiameterofWork>80</DiameterofWork><ScaleLength>5</ScaleLength><LineWidth>0.3</LineWidth><LineColor>K</LineColor><LineColorDensity>100</LineColorDensity>")]
        [InlineData(PDFConst.PDFTYPE_COLORCHART, "/out/a.pdf",
            "<PdfType>3</PdfType><ColorSpace>18</ColorSpace><DeviceName>P2</DeviceName><ColorChartName>Chart1</ColorChartName><OutputFilePath>/out/a.pdf</OutputFilePath><Favorite>Fav</Favorite>")]
        [InlineData(PDFConst.PDFTYPE_COLORCHART, "",
            "<PdfType>3</PdfType><ColorSpace>18</ColorSpace><DeviceName>P2</DeviceName><ColorChartName>Chart1</ColorChartName><Favorite>Fav</Favorite>")]
        public void PdfJobSendsItsTypesFieldsAndReturnsThePdfPath(int pdfType, string filePath, string data)
        {
            using var unit = new UnitHarness();
            unit.Reply(MessageKbn.CreatePdf, "<PdfPath>/pdf/made.pdf</PdfPath>");

            var reply = unit.Send(unit.Detail.CreateSendMsgModelCreatePdf(Mng(pdfType, filePath)));

            Assert.Contains("<ProcId>0002000E</ProcId>", unit.LastRequest(MessageKbn.CreatePdf));
            Assert.Equal(data, unit.LastData(MessageKbn.CreatePdf));
            Assert.Equal(MessageResultKbn.OK, reply.Result);
            // PdfPath is taken from the reply, not from the request's FilePath.
            Assert.Equal("/pdf/made.pdf", reply.PdfPath);
        }

        [Fact]
        public void ExecutionCheckParsesFlagsLatchesPredictRipAndCollectsExecJobs()
        {
            using var unit = new UnitHarness();
            // Two entries: UJ1 with flag Exec, predict true and jobs J1,J2; UJ2 with flag
            // ExecSequential, predict false and job J3.
            unit.Reply(MessageKbn.CheckJobExecution,
                "<ExecuteUniqueJobIDs>" + Exec("UJ1", "Exec", true, "J1", "J2") + Exec("UJ2", "ExecSequential", false, "J3") + "</ExecuteUniqueJobIDs>");

            var reply = unit.Send(Build(unit, MessageKbn.CheckJobExecution));

            Assert.Contains("<ProcId>0007000B</ProcId>", unit.LastRequest(MessageKbn.CheckJobExecution));
            // The request sends the UniqueJobID UJ1 from JobExecutionParam.
            Assert.Equal("<UniqueJobID>UJ1</UniqueJobID>", unit.LastData(MessageKbn.CheckJobExecution));
            Assert.Equal(MessageResultKbn.OK, reply.Result);
            // Each tuple holds the entry's key, its flag name and its job ids, in reply order.
            Assert.Equal(new[] { "UJ1:Exec:J1,J2", "UJ2:ExecSequential:J3" },
                reply.ExecUniqueJobIds.Select(t => t.Item1 + ":" + t.Item2 + ":" + string.Join(",", t.Item3)));
            // The predict flag on UJ1 sets ModePredictRip, and the false on UJ2 does not clear it.
            Assert.Equal(DefaultPropConst.RipOnlyRipModeKnd.ModePredictRip, reply.ExecRipOnly_RipMode);
            // JobIds holds J1 and J2 from the Exec entry but not J3 from the ExecSequential entry.
            Assert.Equal(new[] { "J1", "J2" }, reply.JobIds);
            // The device name is the registered device P1, not the PDF device P2.
            Assert.Equal("P1", reply.DeviceName);
            Assert.Equal(MessageKbn.ExecRipOnly, reply.ParentMessageKbn);
        }

        [Fact]
        public void UnknownExecuteFlagMakesTheWholeReplyNg()
        {
            using var unit = new UnitHarness();
            // "Run" matches neither Exec nor ExecSequential.
            unit.Reply(MessageKbn.CheckJobExecution, "<ExecuteUniqueJobIDs>" + Exec("UJ1", "Run", false, "J1") + "</ExecuteUniqueJobIDs>");

            var reply = unit.Send(Build(unit, MessageKbn.CheckJobExecution));

            // One bad flag makes the whole reply NG with a format-error detail, and JobIds stays
            // empty.
            Assert.Equal(MessageResultKbn.NG, reply.Result);
            Assert.Contains("Receive Data Format Error", reply.Error.Detail);
            Assert.Empty(reply.JobIds);
        }

        [Theory]
        [InlineData(MessageKbn.GetProcessingState)]
        [InlineData(MessageKbn.GetLimit)]
        [InlineData(MessageKbn.SaveWorkFolder)]
        [InlineData(MessageKbn.CreateHotFolderJob)]
        [InlineData(MessageKbn.CreatePdf)]
        [InlineData(MessageKbn.CheckJobExecution)]
        public void NgReplyCopiesTheError(MessageKbn kind)
        {
            using var unit = new UnitHarness();
            // An NG result in the header with Err as its data part.
            unit.Reply(kind, Err, MessageResultKbn.NG);

            var reply = unit.Send(Build(unit, kind));

            Assert.Equal(MessageResultKbn.NG, reply.Result);
            Assert.Equal("E7", reply.Error.Id);
            Assert.Equal("7", reply.Error.ErrorCd);
            // The log file records the error id in the form "ErrorId : E7".
            Assert.Contains("ErrorId : E7", File.ReadAllText(unit.LogPath));
        }
    }
}
