/*
 * Sends job-condition saves, deletes, queue ordering and deletion, copy, backup, restore, rip
 * deletion and execution-result requests through the harness and checks the data parts and
 * replies. Mng builds one management model holding every argument these requests read, so each
 * test only changes the field it varies. Prime fills the environment cache with job root /jobs and
 * the device cache with P1 number 7 in two round trips; tests that expect job paths like
 * /jobs/7/J2 need it first. Replies are hand-built XML: JobTag writes a job entry with optional
 * DataFormat and Value, Json a job model as JSON, and Err an Error block with Detail refused.
 * SendForUid is the shared round trip for requests whose reply is only a UID.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using cmnDataClassBases.Model;
using cmnUiBases.Const;
using cmnUiBases.Model;
using cmnUiBases.MsgModel;
using Xunit;
using static cmnUiBases.Const.MessageConst;

namespace msgUiControl.Tests
{
    public class JobConditionAndJobControlTests
    {
        /// <summary>
        /// SelectedJobs J1 and J2 are the jobs several requests send as Jobs12. SaveParam and
        /// DeleteParam share device P1, ink set INK4, special set 5 and profile PF, so each kind's
        /// expectation shows whether it includes them.
        /// </summary>
        private static ModelManagementModel Mng() => new ModelManagementModel
        {
            DeviceRegisterInfo = new DeviceRegisterInfoModel { DeviceName = "P1" },
            SelectedJobs = new List<SelectedJobModel> { new SelectedJobModel { JobId = "J1" }, new SelectedJobModel { JobId = "J2" } },
            MsgArgInfo = new MsgArgInfoModel
            {
                SaveParam = new MsgArgSaveParam
                {
                    Jobs = new List<JobParameterModel> { Job("J1"), Job("J2") },
                    IsBanRecompoite = "1",
                    PrintArea = new PrintAreaModel { FileName = "pa.xml" },
                    DeviceAdjust = new DeviceAdjustModel { FileName = "da.xml" },
                    Jig = new JigModel { FileName = "jig.xml" },
                    InkSetCode = "INK4",
                    SpecialSetCode = 5,
                    ProfileName = "PF",
                    ColorAdjust = new ColorAdjustModel { FileName = "ca.xml" },
                    ColorCollectionOrder = new ColorCollectionOrderRootModel(),
                    ColorCollection = new ColorCollectionModel { FileName = "cc.xml" },
                    ColorReplace = new ColorReplaceModel { JobId = "J3" },
                    VariableDataInfo = new VariableDataInfoModel { JobId = "J4", DataFilePath = "/v/data.csv", DelFolder = "1", VariableTemplate = "T1" },
                    ColorMatching = new ColorMatchingModel { FileName = "cm.xml" },
                    ColorChart = new ColorChartModel { ColorSpace = ColorSpaceKbn.CS_Mcs, FileName = "chart.xml" },
                    OptiScoutCutConditionModel = new OptiScoutCutConditionModel { PresetName = "PRE" },
                    MultipleMediaSize = new MultipleMediaSizeModel { JobId = "J5" },
                },
                SpecifyExecOrder = new MsgArgSpecifyExecOrder { UniqueJobIds = new List<string> { "U2", "U1" } },
                DeleteJobQueue = new MsgArgDeleteJobQueue { UniqueJobIds = new List<string> { "U1", "U2" } },
                CopyJob = new MsgArgCopyJob { NumCopy = "3", CopyRiped = "1" },
                DeleteParam = new MsgArgDeleteParam
                {
                    DeleteJobIds = new List<string> { "J1", "J2" },
                    DeleteFileName = "del.xml",
                    EditingJobId = "J9",
                    InkSetCode = "INK4",
                    SpecialSetCode = 5,
                    ProfileName = "PF",
                    ColorChart = new ColorChartModel { ColorSpace = ColorSpaceKbn.CS_Mcs },
                    VariableTemplateType = VariableKbn.NORMAL,
                },
                JobDelete = new MsgArgJobDelete { MsgKbn = MessageKbn.DeleteRip },
                BackupJob = new MsgArgBackupJob { BackupFile = "/b/jobs.bak", IsJobDelete = "1" },
                RestoreJob = new MsgArgRestoreJob { BackupFiles = new List<string> { "/b/a.bak", "/b/b.bak" } },
            },
        };

        /// <summary>
        /// Job parameter holding only an id and device P1, matching what Json produces.
        /// </summary>
        private static JobParameterModel Job(string id) => new JobParameterModel { Job = new JobParameterJobModel { JobId = id, DeviceName = "P1" } };

        private static string Tag(string name, string inner) => "<" + name + ">" + inner + "</" + name + ">";

        /// <summary>
        /// Unlike the other files' error blocks, this one has no ErrorCd.
        /// </summary>
        private static string Err(string id) => Tag("Error", Tag("Id", id) + Tag("Detail", "refused"));

        /// <summary>
        /// Job model as JSON for device P1; tests replace P1 to point a job at an unregistered
        /// device.
        /// </summary>
        private static string Json(string id) => "{\"Job\":{\"JobId\":\"" + id + "\",\"DeviceName\":\"P1\"}}";

        /// <summary>
        /// With a null format the entry carries only JobId, which the save test uses for a job the
        /// reply returns without a body.
        /// </summary>
        private static string JobTag(string id, string format, string value) =>
            Tag("MsgTagJobModel", Tag("JobId", id) + (format == null ? "" : Tag("DataFormat", format) + Tag("Value", value)));

        /// <summary>
        /// Expected job path under root /jobs and device number 7 set by Prime, made absolute with
        /// GetFullPath; J2 gives the full form of /jobs/7/J2.
        /// </summary>
        private static string JobPath(string id) => Path.GetFullPath(Path.Combine("/jobs", "7", id));

        /// <summary>Fills the environment and device caches the way a UI does at start: GetEnvironment, GetDeviceRegisterInfo.</summary>
        private static void Prime(UnitHarness unit)
        {
            // The environment model is sent escaped in Value with DataFormat 1, the inline form,
            // just as the device list below.
            unit.Reply(MessageKbn.GetEnvironment, Tag("Environment", Tag("DataFormat", "1") +
                Tag("Value", SecurityElement.Escape("<EnvironmentModel><JobRootDirectory>/jobs</JobRootDirectory></EnvironmentModel>"))));
            unit.Send(unit.Detail.CreateSendMsgModelGetEnvironment());
            unit.Reply(MessageKbn.GetDeviceRegisterInfo, Tag("DeviceRegisterInfos", Tag("ReceiveMsgGetDeviceRegisterInfoDeviceRegisterInfoModel", Tag("DataFormat", "1") +
                Tag("Value", SecurityElement.Escape("<DeviceRegisterInfoModel><DeviceName>P1</DeviceName><DeviceNo>7</DeviceNo></DeviceRegisterInfoModel>")))));
            unit.Send(unit.Detail.CreateSendMsgModelDeviceRegisterInfo());
        }

        /// <summary>Sends a request whose reply holds a UID; checks the data part sent and the UID returned.</summary>
        private static ReceiveMessageModel SendForUid(UnitHarness unit, SendMessageModel send, string expectedData)
        {
            // The UID is built from the kind's numeric value, and the same string is expected back
            // in ProcessingInfo.UID.
            unit.Reply(send.MessageKbn, Tag("UID", "UID-" + (int)send.MessageKbn));
            var reply = unit.Send(send);
            Assert.Equal(expectedData, unit.LastData(send.MessageKbn));
            Assert.Equal(MessageResultKbn.OK, reply.Result);
            Assert.Null(reply.Error);
            Assert.Equal("UID-" + (int)send.MessageKbn, reply.ProcessingInfo.UID);
            return reply;
        }

        /// <summary>
        /// Selected jobs J1 and J2 as their data part, shared by copy, backup, delete rip and
        /// several delete kinds.
        /// </summary>
        private const string Jobs12 = "<Jobs><MsgTagJobModel><JobId>J1</JobId></MsgTagJobModel><MsgTagJobModel><JobId>J2</JobId></MsgTagJobModel></Jobs>";

        /// <summary>
        /// wireId is the ParameterType value a kind sends, and expected holds fragments its data
        /// part must contain. The reply is always NG with E-SAVE, and reply.Target must keep the
        /// kind and variable type the request used. ColorCollectionAdjust sends the same id as
        /// ColorCollection but with empty device and ink fields and set code 0. VariableTemplate
        /// sends only the template for NORMAL and the full variable data for VariableDataPrinting.
        /// </summary>
        [Theory]
        [InlineData(ParameterTypeKbn.Job, VariableKbn.VariableDataPrinting, "1", "<ResFormat>1</ResFormat></ParameterType><IsBanRecompoite>1</IsBanRecompoite><Jobs><MsgTagJobModel><JobId>J1</JobId><DataFormat>1</DataFormat><Value>JobPath=\n[Job]\nJobId=J1\nDeviceName=P1\n</Value>", "<JobId>J2</JobId>")]
        [InlineData(ParameterTypeKbn.PrintArea, VariableKbn.VariableDataPrinting, "2", "<DeviceName>P1</DeviceName><PrintArea><FileName>pa.xml</FileName><DataFormat>1</DataFormat><Value>&lt;?xml", "&lt;FileName&gt;pa.xml&lt;/FileName&gt;&lt;/PrintAreaModel&gt;</Value>")]
        [InlineData(ParameterTypeKbn.DeviceAdjust, VariableKbn.VariableDataPrinting, "3", "<DeviceName>P1</DeviceName><DeviceAdjust><FileName>da.xml</FileName><DataFormat>1</DataFormat>", "&lt;FileName&gt;da.xml&lt;/FileName&gt;&lt;/DeviceAdjustModel&gt;")]
        [InlineData(ParameterTypeKbn.Jig, VariableKbn.VariableDataPrinting, "4", "<DeviceName>P1</DeviceName><Jig><FileName>jig.xml</FileName><DataFormat>1</DataFormat>", "&lt;FileName&gt;jig.xml&lt;/FileName&gt;&lt;/JigModel&gt;")]
        [InlineData(ParameterTypeKbn.ColorAdjust, VariableKbn.VariableDataPrinting, "5", "<DeviceName>P1</DeviceName><InkSetCode>INK4</InkSetCode><SpecialSetCode>5</SpecialSetCode><ProfileName>PF</ProfileName><ColorAdjust><FileName>ca.xml</FileName>", "&lt;ColorAdjustModel&gt;")]
        [InlineData(ParameterTypeKbn.ColorCollectionOrder, VariableKbn.VariableDataPrinting, "6", "<DeviceName>P1</DeviceName><InkSetCode>INK4</InkSetCode><SpecialSetCode>5</SpecialSetCode><ColorCollectionOrder><DataFormat>1</DataFormat>", "&lt;ColorCollectionOrderRootModel /&gt;")]
        [InlineData(ParameterTypeKbn.ColorCollection, VariableKbn.VariableDataPrinting, "7", "<DeviceName>P1</DeviceName><InkSetCode>INK4</InkSetCode><SpecialSetCode>5</SpecialSetCode><ColorCollection><FileName>cc.xml</FileName>", "&lt;FileName&gt;cc.xml&lt;/FileName&gt;")]
        [InlineData(ParameterTypeKbn.ColorCollectionAdjust, VariableKbn.VariableDataPrinting, "7", "<DeviceName /><InkSetCode /><SpecialSetCode>0</SpecialSetCode><ColorCollection><FileName>cc.xml</FileName>", "&lt;FileName&gt;cc.xml&lt;/FileName&gt;")]
        [InlineData(ParameterTypeKbn.ColorReplace, VariableKbn.VariableDataPrinting, "9", "</ParameterType><ColorReplace><JobId>J3</JobId><DataFormat>1</DataFormat>", "&lt;ColorReplaceModel&gt;&lt;JobId&gt;J3&lt;/JobId&gt;")]
        [InlineData(ParameterTypeKbn.VariableTemplate, VariableKbn.NORMAL, "10", "<VariableTemplateType>1</VariableTemplateType><VariableDataPrinting><DataFormat>1</DataFormat><TemplateName>T1</TemplateName>", "&lt;DataFilePath&gt;/v/data.csv&lt;/DataFilePath&gt;")]
        [InlineData(ParameterTypeKbn.VariableTemplate, VariableKbn.VariableDataPrinting, "10", "<VariableDataPrinting><JobId>J4</JobId><DataFilePath>/v/data.csv</DataFilePath><DelFolder>1</DelFolder><VariableData><DataFormat>1</DataFormat>", "&lt;VariableTemplate&gt;T1&lt;/VariableTemplate&gt;")]
        [InlineData(ParameterTypeKbn.ColorMatching, VariableKbn.VariableDataPrinting, "11", "<DeviceName>P1</DeviceName><ColorMatching><FileName>cm.xml</FileName><DataFormat>1</DataFormat>", "&lt;ColorMatchingModel&gt;")]
        [InlineData(ParameterTypeKbn.ColorChart, VariableKbn.VariableDataPrinting, "12", "<ColorSpace>18</ColorSpace><DeviceName>P1</DeviceName><InkSetCode>INK4</InkSetCode><SpecialSetCode>5</SpecialSetCode><ColorChart><FileName>chart.xml</FileName>", "&lt;ColorChartModel&gt;")]
        [InlineData(ParameterTypeKbn.OptiScoutCutCondition, VariableKbn.VariableDataPrinting, "14", "<OptiScoutCutCondition><FileName>PRE</FileName><DataFormat>1</DataFormat>", "&lt;PresetName&gt;PRE&lt;/PresetName&gt;")]
        [InlineData(ParameterTypeKbn.MultipleMediaSizePrintList, VariableKbn.VariableDataPrinting, "15", "<MultipleMediaSizeParam><JobId>J5</JobId><DataFormat>1</DataFormat>", "&lt;MultipleMediaSizeModel&gt;&lt;JobId&gt;J5&lt;/JobId&gt;")]
        public void SaveJobConditionSendsEachKindAndReturnsTheReplysError(ParameterTypeKbn kind, VariableKbn variable, string wireId, params string[] expected)
        {
            using var unit = new UnitHarness();
            var mng = Mng();
            // The variable type is set before building because the VariableTemplate rows expect
            // different data parts for each value.
            mng.MsgArgInfo.SaveParam.VariableTemplateType = variable;
            unit.Reply(MessageKbn.SaveJobCondition, Err("E-SAVE"), MessageResultKbn.NG);

            var reply = unit.Send(unit.Detail.CreateSendMsgModelSaveJobCondition(mng, kind));

            string data = unit.LastData(MessageKbn.SaveJobCondition);
            // Every kind's data part starts with ParameterType holding the id, followed by
            // DataFormat 1.
            Assert.StartsWith("<ParameterType><Value>" + wireId + "</Value><DataFormat>1</DataFormat>", data);
            Assert.All(expected, e => Assert.Contains(e, data));
            Assert.Equal(MessageResultKbn.NG, reply.Result);
            Assert.Equal("E-SAVE", reply.Error.Id);
            Assert.Equal("refused", reply.Error.Detail);
            Assert.Equal(kind, reply.Target.ParameterType);
            Assert.Equal(variable, reply.Target.VariableTemplateType);
        }

        /// <summary>Kinds whose reply carries nothing but Error: an OK reply with an empty data part, written in each of its forms.</summary>
        [Theory]
        [InlineData("Terminate", ParameterTypeKbn.Job, "<Data></Data>")]
        [InlineData("ForcedTerminate", ParameterTypeKbn.Job, "<Data />")]
        [InlineData("CreateHotFolderPrinter", ParameterTypeKbn.Job, "")]
        [InlineData("CreateHotFolderPrinterModel", ParameterTypeKbn.Job, "<Data></Data>")]
        [InlineData("DelHotFolder", ParameterTypeKbn.Job, "<Data />")]
        [InlineData("DelHotFolderModel", ParameterTypeKbn.Job, "")]
        [InlineData("SaveDeviceSetup", ParameterTypeKbn.Job, "<Data></Data>")]
        [InlineData("SaveJobCondition", ParameterTypeKbn.PrintArea, "<Data />")]
        [InlineData("SaveJobCondition", ParameterTypeKbn.DeviceAdjust, "")]
        [InlineData("SaveJobCondition", ParameterTypeKbn.Jig, "<Data></Data>")]
        [InlineData("SaveJobCondition", ParameterTypeKbn.ColorAdjust, "<Data />")]
        [InlineData("SaveJobCondition", ParameterTypeKbn.ColorCollectionOrder, "")]
        [InlineData("SaveJobCondition", ParameterTypeKbn.ColorCollection, "<Data></Data>")]
        [InlineData("SaveJobCondition", ParameterTypeKbn.ColorCollectionAdjust, "<Data />")]
        [InlineData("SaveJobCondition", ParameterTypeKbn.VariableTemplate, "")]
        [InlineData("SaveJobCondition", ParameterTypeKbn.ColorMatching, "<Data></Data>")]
        [InlineData("SaveJobCondition", ParameterTypeKbn.OptiScoutCutCondition, "<Data />")]
        [InlineData("SaveJobCondition", ParameterTypeKbn.MultipleMediaSizePrintList, "")]
        [InlineData("SpecifyExecOrder", ParameterTypeKbn.Job, "<Data></Data>")]
        [InlineData("UploadJobsToMWS", ParameterTypeKbn.Job, "<Data />")]
        public void AnOkReplyWithAnEmptyDataPartIsOkWithNoError(string builder, ParameterTypeKbn kind, string dataPart)
        {
            using var unit = new UnitHarness();
            var mng = Mng();
            // These set the inputs only some builders read (a NORMAL template type, device setup,
            // hot-folder favorite and MWS upload jobs), so every row's builder finds its
            // arguments.
            mng.MsgArgInfo.SaveParam.VariableTemplateType = VariableKbn.NORMAL;
            mng.MsgArgInfo.SaveParam.DeviceSetup = new DeviceSetupModel { DeviceName = "P1" };
            mng.MsgArgInfo.HotFolderCreateRemove = new MsgArgHotFolderCreateRemove { FavoriteName = "Fav", DeviceName = "HP1" };
            mng.UploadToMWSJobs = new List<string> { "J1" };
            var d = unit.Detail;
            var send = builder switch
            {
                "Terminate" => d.CreateSendMsgModelTerminate(),
                "ForcedTerminate" => d.CreateSendMsgModelForcedTerminate(),
                "CreateHotFolderPrinter" => d.CreateSendMsgModelCreateHotFolderPrinter(mng),
                "CreateHotFolderPrinterModel" => d.CreateSendMsgModelCreateHotFolderPrinter(new SendMsgCreateHotFolderPrinterModel { FavoriteName = "Fav", DeviceName = "HP1" }),
                "DelHotFolder" => d.CreateSendMsgModelDelHotFolderPrinter(mng),
                "DelHotFolderModel" => d.CreateSendMsgModelDelHotFolderPrinter(new SendMsgDelHotFolderPrinterModel { FavoriteName = "Fav", DeviceName = "HP1" }),
                "SaveDeviceSetup" => d.CreateSendMsgModelSaveDeviceSetup(mng),
                "SaveJobCondition" => d.CreateSendMsgModelSaveJobCondition(mng, kind),
                "SpecifyExecOrder" => d.CreateSendMsgModelSpecifyExecOrder(mng),
                _ => d.CreateSendMsgModelUploadJobsToMWS(mng),
            };
            // An empty payload is written first. The Replace below then swaps the file's
            // <Data></Data> for the row's form, so the same empty reply is tested as an element
            // pair, self-closing, or with Data removed.
            unit.Reply(send.MessageKbn, "");
            // The reply file is the kind's id plus .xml in ReplyDir.
            string replyFile = Path.Combine(unit.ReplyDir, Id(send.MessageKbn) + ".xml");
            File.WriteAllText(replyFile, File.ReadAllText(replyFile).Replace("<Data></Data>", dataPart));

            var reply = unit.Send(send);

            // Exactly one request must have been sent for the kind.
            Assert.Equal(1, unit.RequestCount(send.MessageKbn));
            Assert.Equal(MessageResultKbn.OK, reply.Result);
            Assert.Null(reply.Error);
        }

        /// <summary>
        /// P1 is the primed device and P9 is not, so J2's path resolves only when its JSON names
        /// P1.
        /// </summary>
        [Theory]
        [InlineData("P1", true)]
        [InlineData("P9", false)]
        public void SavedJobsComeBackWithTheirJobPathAndTheReplysColourReplaces(string device, bool registered)
        {
            using var unit = new UnitHarness();
            Prime(unit);
            var mng = Mng();
            // J1 comes back as an id only and J2 as an inline JSON job. The colour replace entry
            // is tagged with job J2, but its body names OTHER.
            unit.Reply(MessageKbn.SaveJobCondition,
                Tag("Jobs", JobTag("J1", null, null) + JobTag("J2", "1", Json("J2").Replace("P1", device))) +
                Tag("ColorReplaces", Tag("MsgTagColorReplaceModel", Tag("JobId", "J2") + Tag("DataFormat", "1") +
                    Tag("Value", "<![CDATA[<ColorReplaceModel><JobId>OTHER</JobId></ColorReplaceModel>]]>"))));

            var reply = unit.Send(unit.Detail.CreateSendMsgModelSaveJobCondition(mng, ParameterTypeKbn.Job));

            Assert.Equal(MessageResultKbn.OK, reply.Result);
            Assert.Null(reply.Error);
            // A job returned without a body is expected to be the very object sent in the request,
            // and to have no path.
            Assert.Same(mng.MsgArgInfo.SaveParam.Jobs[0], reply.Jobs[0]);
            Assert.Null(reply.Jobs[0].JobPath);
            Assert.Equal("J2", reply.Jobs[1].Job.JobId);
            Assert.Equal(registered ? JobPath("J2") : null, reply.Jobs[1].JobPath);
            // The colour replace result carries JobId J2, the entry's tag, not the OTHER from its
            // body.
            Assert.Equal("J2", Assert.Single(reply.ColorReplaces).JobId);
        }

        /// <summary>
        /// Colour replace and variable template saves each expect the sent model itself back, plus
        /// the reply's job J3 read inline (DataFormat 1) or from a harness-written file (DataFormat
        /// 0). On NG the received id is still kept, but no job comes back.
        /// </summary>
        [Theory]
        [InlineData(ParameterTypeKbn.ColorReplace, VariableKbn.NORMAL, false, true)]
        [InlineData(ParameterTypeKbn.VariableTemplate, VariableKbn.VariableDataPrinting, true, true)]
        [InlineData(ParameterTypeKbn.ColorReplace, VariableKbn.NORMAL, false, false)]
        public void PerJobSavesReturnTheSentModelAndTheReplysJobsInlineOrFromFile(ParameterTypeKbn kind, VariableKbn variable, bool file, bool ok)
        {
            using var unit = new UnitHarness();
            Prime(unit);
            var mng = Mng();
            mng.MsgArgInfo.SaveParam.VariableTemplateType = variable;
            string value = file ? unit.WriteFile("J3.job", Json("J3")) : Json("J3");
            unit.Reply(MessageKbn.SaveJobCondition, Tag("Jobs", JobTag("J3", file ? "0" : "1", value)) + (ok ? "" : Err("E-REP")),
                ok ? MessageResultKbn.OK : MessageResultKbn.NG);

            var reply = unit.Send(unit.Detail.CreateSendMsgModelSaveJobCondition(mng, kind));

            if (file)
            {
                Assert.Same(mng.MsgArgInfo.SaveParam.VariableDataInfo, Assert.Single(reply.VariableDataInfos));
            }
            else
            {
                Assert.Same(mng.MsgArgInfo.SaveParam.ColorReplace, Assert.Single(reply.ColorReplaces));
            }
            Assert.Equal(new[] { "J3" }, reply.ReceiveJobIds);
            Assert.Equal(ok ? null : "E-REP", reply.Error?.Id);
            // A job with path /jobs/7/J3 comes back only for an OK reply; on NG the job list is
            // empty.
            Assert.Equal(ok ? new[] { JobPath("J3") } : new string[0], reply.Jobs.Select(j => j.JobPath));
        }

        /// <summary>
        /// Only the CS_Mcs space sends device, ink set and special set. Space 3 sends an empty
        /// DeviceName, no InkSetCode and set code 0. Deleting adds FileName del.xml.
        /// </summary>
        [Theory]
        [InlineData(false, ColorSpaceKbn.CS_Mcs, "<ColorSpace>18</ColorSpace><DeviceName>P1</DeviceName><InkSetCode>INK4</InkSetCode><SpecialSetCode>5</SpecialSetCode><ColorChart>")]
        [InlineData(false, 3, "<ColorSpace>3</ColorSpace><DeviceName /><SpecialSetCode>0</SpecialSetCode><ColorChart>")]
        [InlineData(true, ColorSpaceKbn.CS_Mcs, "<ColorSpace>18</ColorSpace><DeviceName>P1</DeviceName><InkSetCode>INK4</InkSetCode><SpecialSetCode>5</SpecialSetCode><ColorChart><FileName>del.xml</FileName>")]
        [InlineData(true, 3, "<ColorSpace>3</ColorSpace><DeviceName /><SpecialSetCode>0</SpecialSetCode><ColorChart><FileName>del.xml</FileName>")]
        public void ColourChartsSendDeviceInkAndSetOnlyForTheMcsSpace(bool delete, int colorSpace, string expected)
        {
            using var unit = new UnitHarness();
            var mng = Mng();
            mng.MsgArgInfo.SaveParam.ColorChart.ColorSpace = colorSpace;
            mng.MsgArgInfo.DeleteParam.ColorChart.ColorSpace = colorSpace;
            var kbn = delete ? MessageKbn.DeleteJob : MessageKbn.SaveJobCondition;
            unit.Reply(kbn, Tag("UID", "U-CH") + Tag("ColorSpace", "21") + Tag("DeviceName", "P7"));

            var reply = unit.Send(delete ? unit.Detail.CreateSendMsgModelDeleteJob(mng, ParameterTypeKbn.ColorChart)
                : unit.Detail.CreateSendMsgModelSaveJobCondition(mng, ParameterTypeKbn.ColorChart));

            Assert.Contains(expected, unit.LastData(kbn));
            // On delete, the colour space and DeviceName are expected from the request. On save
            // they come from the reply: ColorSpace 21 and DeviceName P7.
            Assert.Equal(delete ? colorSpace : 21, delete ? reply.Target.ColorChart.ColorSpace : reply.ColorSpace);
            Assert.Equal(delete ? "P1" : "P7", reply.DeviceName);
        }

        /// <summary>
        /// Order U2 before U1 must be sent as given. The same error object is expected on
        /// reply.Error and on reply.SpecifyExecOrder.Error, with UsingDevice false.
        /// </summary>
        [Fact]
        public void SpecifyExecOrderSendsTheOrderAndReturnsTheReplysError()
        {
            using var unit = new UnitHarness();
            unit.Reply(MessageKbn.SpecifyExecOrder, Err("E-ORD"), MessageResultKbn.NG);

            var reply = unit.Send(unit.Detail.CreateSendMsgModelSpecifyExecOrder(Mng()));

            Assert.Equal("<Devices><MsgTagSpecifyExecOrderDeviceCnvModel><DeviceName>P1</DeviceName><order>" +
                "<MsgTagSpecifyExecOrderUniqJobIdCnvModel><UniqueJobId>U2</UniqueJobId></MsgTagSpecifyExecOrderUniqJobIdCnvModel>" +
                "<MsgTagSpecifyExecOrderUniqJobIdCnvModel><UniqueJobId>U1</UniqueJobId></MsgTagSpecifyExecOrderUniqJobIdCnvModel>" +
                "</order></MsgTagSpecifyExecOrderDeviceCnvModel></Devices>", unit.LastData(MessageKbn.SpecifyExecOrder));
            Assert.Equal(MessageResultKbn.NG, reply.Result);
            Assert.Equal("E-ORD", reply.Error.Id);
            Assert.Same(reply.Error, reply.SpecifyExecOrder.Error);
            Assert.False(reply.UsingDevice);
        }

        /// <summary>
        /// Both U1 and U2 are sent, but only the ids the reply lists, here U1, come back.
        /// </summary>
        [Fact]
        public void DeleteJobQueueSendsTheIdsAndReturnsTheReplysIds()
        {
            using var unit = new UnitHarness();
            unit.Reply(MessageKbn.DeleteJobQueue, Tag("UniqueJobIds", Tag("MsgTagDeleteJobQueueModel", Tag("UniqueJobId", "U1"))));

            var reply = unit.Send(unit.Detail.CreateSendMsgModelDeleteJobQueue(Mng()));

            Assert.Equal("<UniqueJobIds><MsgTagDeleteJobQueueModel><UniqueJobId>U1</UniqueJobId></MsgTagDeleteJobQueueModel>" +
                "<MsgTagDeleteJobQueueModel><UniqueJobId>U2</UniqueJobId></MsgTagDeleteJobQueueModel></UniqueJobIds>", unit.LastData(MessageKbn.DeleteJobQueue));
            Assert.Equal(MessageResultKbn.OK, reply.Result);
            Assert.Equal(new[] { "U1" }, reply.UniqueJobIds);
            Assert.Equal("P1", reply.DeviceName);
        }

        /// <summary>
        /// Empty id lists produce a self-closing element in the request and an empty id list in the
        /// reply.
        /// </summary>
        [Theory]
        [InlineData(true, "<Devices />")]
        [InlineData(false, "<UniqueJobIds />")]
        public void QueueRequestsWithoutIdsCarryNoEntries(bool order, string expected)
        {
            using var unit = new UnitHarness();
            var mng = Mng();
            mng.MsgArgInfo.SpecifyExecOrder.UniqueJobIds.Clear();
            mng.MsgArgInfo.DeleteJobQueue.UniqueJobIds.Clear();
            var send = order ? unit.Detail.CreateSendMsgModelSpecifyExecOrder(mng) : unit.Detail.CreateSendMsgModelDeleteJobQueue(mng);
            unit.Reply(send.MessageKbn, Tag("UniqueJobIds", ""));

            var reply = unit.Send(send);

            Assert.Equal(expected, unit.LastData(send.MessageKbn));
            Assert.Equal(MessageResultKbn.OK, reply.Result);
            Assert.Empty(reply.UniqueJobIds);
        }

        [Fact]
        public void CopyJobSendsCountFlagAndSelectedJobsAndReturnsTheUid()
        {
            using var unit = new UnitHarness();
            var reply = SendForUid(unit, unit.Detail.CreateSendMsgModelCopyJob(Mng()), "<NumCopy>3</NumCopy><CopyRiped>1</CopyRiped>" + Jobs12);
            Assert.Equal(new[] { "J1", "J2" }, reply.JobIds);
        }

        /// <summary>
        /// Each kind sends its ParameterType id and then its fields. PrintArea, Jig and
        /// OptiScoutCutCondition name the editing job J9, others the selected jobs, and
        /// ColorMatching puts the jobs before the device. DeleteFileName comes back for every kind
        /// except Job.
        /// </summary>
        [Theory]
        [InlineData(ParameterTypeKbn.Job, "<ParameterType><Value>1</Value></ParameterType>" + Jobs12)]
        [InlineData(ParameterTypeKbn.PrintArea, "<ParameterType><Value>2</Value></ParameterType><DeviceName>P1</DeviceName><PrintArea><FileName>del.xml</FileName></PrintArea><Job><JobId>J9</JobId></Job>")]
        [InlineData(ParameterTypeKbn.DeviceAdjust, "<ParameterType><Value>3</Value></ParameterType><DeviceName>P1</DeviceName><DeviceAdjust><FileName>del.xml</FileName></DeviceAdjust>" + Jobs12)]
        [InlineData(ParameterTypeKbn.Jig, "<ParameterType><Value>4</Value></ParameterType><DeviceName>P1</DeviceName><Jig><FileName>del.xml</FileName></Jig><Job><JobId>J9</JobId></Job>")]
        [InlineData(ParameterTypeKbn.ColorAdjust, "<ParameterType><Value>5</Value></ParameterType><DeviceName>P1</DeviceName><InkSetCode>INK4</InkSetCode><SpecialSetCode>5</SpecialSetCode><ProfileName>PF</ProfileName><ColorAdjust><FileName>del.xml</FileName></ColorAdjust>" + Jobs12)]
        [InlineData(ParameterTypeKbn.ColorCollection, "<ParameterType><Value>7</Value></ParameterType><DeviceName>P1</DeviceName><InkSetCode>INK4</InkSetCode><SpecialSetCode>5</SpecialSetCode><ColorCollection><FileName>del.xml</FileName></ColorCollection>")]
        [InlineData(ParameterTypeKbn.ColorCollectionAdjust, "<ParameterType><Value>7</Value></ParameterType><DeviceName /><InkSetCode /><SpecialSetCode>0</SpecialSetCode><ColorCollection><FileName>del.xml</FileName></ColorCollection>")]
        [InlineData(ParameterTypeKbn.ColorMatching, "<ParameterType><Value>11</Value></ParameterType>" + Jobs12 + "<DeviceName>P1</DeviceName><ColorMatching><FileName>del.xml</FileName></ColorMatching>")]
        [InlineData(ParameterTypeKbn.ColorChart, "<ParameterType><Value>12</Value></ParameterType><ColorSpace>18</ColorSpace><DeviceName>P1</DeviceName><InkSetCode>INK4</InkSetCode><SpecialSetCode>5</SpecialSetCode><ColorChart><FileName>del.xml</FileName></ColorChart>")]
        [InlineData(ParameterTypeKbn.OptiScoutCutCondition, "<ParameterType><Value>14</Value></ParameterType><Job><JobId>J9</JobId></Job><OptiScoutCutCondition><FileName>del.xml</FileName></OptiScoutCutCondition>")]
        [InlineData(ParameterTypeKbn.VariableTemplate, "<ParameterType><Value>10</Value></ParameterType><VariableTemplateType>1</VariableTemplateType><VariableDataPrinting><TemplateName>del.xml</TemplateName></VariableDataPrinting>")]
        public void DeleteJobSendsEachKindAndReturnsTheUid(ParameterTypeKbn kind, string expected)
        {
            using var unit = new UnitHarness();
            var reply = SendForUid(unit, unit.Detail.CreateSendMsgModelDeleteJob(Mng(), kind), expected);
            Assert.Equal(kind, reply.Target.ParameterType);
            Assert.Equal(kind == ParameterTypeKbn.Job ? null : "del.xml", reply.DeleteFileName);
            Assert.Equal(MessageKbn.DeleteJob, reply.ParentMessageKbn);
        }

        [Fact]
        public void BackupJobSendsFileFlagAndSelectedJobsAndReturnsTheUid()
        {
            using var unit = new UnitHarness();
            SendForUid(unit, unit.Detail.CreateSendMsgModelBackupJob(Mng()), "<JobDelete>1</JobDelete><BackupFile>/b/jobs.bak</BackupFile>" + Jobs12);
        }

        [Fact]
        public void RestoreJobSendsDeviceAndBackupFilesAndReturnsTheUid()
        {
            using var unit = new UnitHarness();
            SendForUid(unit, unit.Detail.CreateSendMsgModelRestoreJob(Mng()),
                "<DeviceName>P1</DeviceName><BackUpFiles><string>/b/a.bak</string><string>/b/b.bak</string></BackUpFiles>");
        }

        /// <summary>
        /// The data part is only the selected jobs, and the reply keeps the DeleteRip kind from the
        /// argument's JobDelete.
        /// </summary>
        [Fact]
        public void DeleteRipSendsTheDeleteIdsUnderTheCallersKindAndReturnsTheUid()
        {
            using var unit = new UnitHarness();
            var reply = SendForUid(unit, unit.Detail.CreateSendMsgModelDeleteRip(Mng()), Jobs12);
            Assert.Equal(MessageKbn.DeleteRip, reply.MessageKbn);
            Assert.Equal(new[] { "J1", "J2" }, reply.JobIds);
        }

        /// <summary>
        /// One execution result: the unique id sits in a JobId inside UniqueJobId, Status is a
        /// number, and more appends optional tags such as AutoExeCute or an Error.
        /// </summary>
        private static string ExecResult(string uid, bool delJob, int status, string jobs, string more = "") =>
            Tag("ReceiveMsgGetExecResultExecResultModel", Tag("DelJob", delJob ? "true" : "false") + Tag("UniqueJobId", Tag("JobId", uid)) +
                Tag("Jobs", jobs) + Tag("Status", status.ToString()) + more);

        /// <summary>
        /// Both overloads list each unique id with ResFormat. U1 has DelJob false and U2 has DelJob
        /// true, both at status 2. Only J1 comes back in Jobs and ReceiveJobIds, while J2 remains
        /// listed under its own result.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void GetExecResultSendsTheIdsAndReturnsResultsAndTheJobsStillInUse(bool list)
        {
            using var unit = new UnitHarness();
            Prime(unit);
            unit.Reply(MessageKbn.GetExecResult, Tag("ExecResults",
                ExecResult("U1", false, 2, JobTag("J1", "1", Json("J1"))) + ExecResult("U2", true, 2, JobTag("J2", "1", Json("J2")))));

            var send = list ? unit.Detail.CreateSendMsgModelGetExecResult("P1", MessageKbn.ExecRipOnly, new List<string> { "U1", "U2" })
                : unit.Detail.CreateSendMsgModelGetExecResult("P1", MessageKbn.ExecRipOnly, "U1");
            var reply = unit.Send(send);

            Assert.Equal("<UniqueJobIds><MsgTagJobModel><JobId>U1</JobId><ResFormat>1</ResFormat></MsgTagJobModel>" +
                (list ? "<MsgTagJobModel><JobId>U2</JobId><ResFormat>1</ResFormat></MsgTagJobModel>" : "") + "</UniqueJobIds>",
                unit.LastData(MessageKbn.GetExecResult));
            Assert.Equal(MessageResultKbn.OK, reply.Result);
            Assert.Equal(MessageKbn.ExecRipOnly, reply.ParentMessageKbn);
            // Each tuple holds DelJob in Item1 and the unique id in Item2, rendered here as
            // id:flag.
            Assert.Equal(new[] { "U1:False", "U2:True" }, reply.ExecResultUniqueJobIds.Select(t => t.Item2 + ":" + t.Item1));
            Assert.Equal("J2", reply.ExecResultUniqueJobIds[1].Item3.Single().JobId);
            Assert.Equal(JobPath("J1"), Assert.Single(reply.Jobs).JobPath);
            Assert.Equal(new[] { "J1" }, reply.ReceiveJobIds);
            Assert.Null(reply.ResultErrorInfo);
        }

        /// <summary>
        /// In file form J1's body is read from a written file, while J2 names a file that does not
        /// exist. U2 has status 4, AutoExeCute 1 and E-EXEC, which come back as ResultErrorInfo
        /// listing J2, while reply.Error stays null. J2 is still in ReceiveJobIds but builds no
        /// job.
        /// </summary>
        [Fact]
        public void ExecResultInFileFormReadsJobFilesAndKeepsTheFailedResultsError()
        {
            using var unit = new UnitHarness(MessageDataFormatKbn.File);
            Prime(unit);
            unit.Reply(MessageKbn.GetExecResult, Tag("ExecResults",
                ExecResult("U1", false, 2, JobTag("J1", "0", unit.WriteFile("J1.job", Json("J1")))) +
                ExecResult("U2", false, 4, JobTag("J2", "0", Path.Combine(unit.ReplyDir, "missing.job")), Tag("AutoExeCute", "1") + Err("E-EXEC"))));

            var reply = unit.Send(unit.Detail.CreateSendMsgModelGetExecResult("P1", MessageKbn.ExecPrintOnly, "U1"));

            Assert.Contains("<ResFormat>0</ResFormat>", unit.LastData(MessageKbn.GetExecResult));
            Assert.Equal(JobPath("J1"), Assert.Single(reply.Jobs).JobPath);
            Assert.Equal(new[] { "J1", "J2" }, reply.ReceiveJobIds);
            Assert.Equal("1", reply.ResultErrorInfo.AutoExeCute);
            Assert.Equal("E-EXEC", reply.ResultErrorInfo.Error.Id);
            Assert.Equal(new[] { "J2" }, reply.ResultErrorInfo.Jobs);
            Assert.Null(reply.Error);
        }

        /// <summary>
        /// On NG only the ids survive: the per-result E-ONE is dropped, the outer E-ALL becomes the
        /// reply's error, and no jobs are built.
        /// </summary>
        [Fact]
        public void ExecResultOnNgKeepsOnlyIdsAndTheReplysError()
        {
            using var unit = new UnitHarness();
            unit.Reply(MessageKbn.GetExecResult, Tag("ExecResults", ExecResult("U1", false, 4, JobTag("J1", "1", Json("J1")), Err("E-ONE"))) + Err("E-ALL"),
                MessageResultKbn.NG);

            var reply = unit.Send(unit.Detail.CreateSendMsgModelGetExecResult("P1", MessageKbn.ExecRipOnly, "U1"));

            Assert.Equal(MessageResultKbn.NG, reply.Result);
            Assert.Equal("E-ALL", reply.Error.Id);
            Assert.Null(reply.ResultErrorInfo);
            Assert.Equal("U1", Assert.Single(reply.ExecResultUniqueJobIds).Item2);
            Assert.Equal(new[] { "J1" }, reply.ReceiveJobIds);
            Assert.Empty(reply.Jobs);
        }
    }
}
