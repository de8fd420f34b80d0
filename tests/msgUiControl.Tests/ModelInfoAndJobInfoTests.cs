/*
 * Exercises message building and reply parsing end to end through a UnitHarness. Each test hands
 * the harness a reply body for a message kind with Reply, then sends a model built by unit.Detail.
 * It then checks the request text returned by LastData and the parsed ReceiveMessageModel. Small
 * string builders (W, N, It, Pay, Orders) assemble the reply XML, with payloads either inline as
 * CDATA or written to files through WriteFile. Mng supplies one model-management fixture for
 * device P1. Caches runs before the job-info tests whose Job paths depend on environment and
 * device-register data. Flags, Join, Summary and Expected reduce parsed results to short strings
 * so one assertion covers many fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using cmnDataClassBases.Model;
using cmnUiBases.Model;
using cmnUiBases.MsgModel;
using Xunit;
using static cmnUiBases.Const.MessageConst;
using MK = cmnUiBases.Const.MessageConst.MessageKbn;
using PT = cmnUiBases.Const.MessageConst.ParameterTypeKbn;

namespace msgUiControl.Tests
{
    /// <summary>Model and cutter information, job creation, progress and job information, end to end.</summary>
    public class ModelInfoAndJobInfoTests
    {
        /// <summary>
        /// Shared request and reply fragments. R opens a ResFormat-1 value, so appending a number
        /// and &lt;/Value&gt; gives a ParameterType body. D names device P1. S0 is the special-set
        /// tail. Ink repeats D and adds ink set I1 with special set 2, matching Mng's ink set. F
        /// and J are single file-name and job-id entries. JobX1 is the JSON body of job X1 on P1.
        /// </summary>
        const string R = "<ResFormat>1</ResFormat><Value>", D = "<DeviceName>P1</DeviceName>", S0 = "<SpecialSetCode>0</SpecialSetCode>",
            Ink = D + "<InkSetCode>I1</InkSetCode><SpecialSetCode>2</SpecialSetCode>", F = "<FileName>f1</FileName>", J = "<JobId>J1</JobId>",
            JobX1 = "{\"Job\":{\"JobId\":\"X1\",\"DeviceName\":\"P1\"}}";

        /// <summary>
        /// Collects the arguments into a List so fixtures and argument models can take list
        /// literals inline.
        /// </summary>
        static List<string> L(params string[] s) => s.ToList();

        /// <summary>
        /// Builds a fresh fixture on each call, so a test may change it without touching others;
        /// acq sets only GetJobInfo.Acquisition. These values reappear in the expected request
        /// text: M1/V1/C1 for model info and CM1/CV1/S1 for cutter info. I1 with special set 2
        /// feeds the ink tails and F1 is the default favourite. F2 and JG serve the PDF-based jobs,
        /// and RM/LP/T1/J0 serve cut-origin adjustment.
        /// </summary>
        static ModelManagementModel Mng(AcquisitionKbn acq = AcquisitionKbn.all) => new ModelManagementModel
        {
            DeviceRegisterInfo = new DeviceRegisterInfoModel
            {
                DeviceName = "P1", ModelInfoId = "M1", Version = "V1", Internal = new DeviceRegisterInfoInternalModel { Code = "C1" },
                CutterDeviceRegisterInfo = new CutterDeviceRegisterInfoModel { ModelInfoId = "CM1", Version = "CV1", ModelSize = new ModelSizeModel { ModelSizeId = "S1" } },
                InkSets = new List<InkSetModel> { new InkSetModel { SetCode = "I1", SpecialColorSets = new List<SpecialColorSetModel> { new SpecialColorSetModel { SetCode = 2 } } } },
            },
            Favorites = new List<FavoriteModel>
            {
                new FavoriteModel { FavoriteName = "F0", favoriteParam = new FavoriteParamModel() },
                new FavoriteModel { FavoriteName = "F1", favoriteParam = new FavoriteParamModel { IsDefault = true } },
            },
            MsgArgInfo = new MsgArgInfoModel
            {
                GetJobInfo = new MsgArgGetJobInfo { Acquisition = acq, JobIds = L("J1"), FileNames = L("f1"), ProfileName = "PR", ProfileNames = L("PN") },
                CreatePdf = new MsgArgCreatePdf { Favorite = "F2", JigParam = "JG", ExecFilePath = "/p.prn", ColorSpace = 18, ColorChartName = "CC" },
                CreateJobCutOrgAdjust = new MsgArgCreateJobCutOrgAdjust
                {
                    RegistrerMark = "RM", LabelPrint = "LP", TargetJobId = "T1", SpotColorName = "SC", PrintPath = "/pp", CutPath = "/cp",
                    Jobs = new List<JobParameterModel> { new JobParameterModel { Job = new JobParameterJobModel { JobId = "J0", DeviceName = "P1" } } },
                },
            },
        };

        /// <summary>Nests inner in the elements named by "A/B/C".</summary>
        static string W(string path, string inner)
        {
            // Splitting on '/' gives the nesting order, outermost first.
            var n = path.Split('/');
            // Opens the elements in order and closes them reversed, so W("A/B", "x") gives
            // <A><B>x</B></A>; a path without '/' gives a single element.
            return string.Concat(n.Select(x => "<" + x + ">")) + inner + string.Concat(n.Reverse().Select(x => "</" + x + ">"));
        }

        /// <summary>A payload as the unit sends it: CDATA inline, or the path of a file holding it.</summary>
        static string Pay(UnitHarness unit, bool file, string xml) => file ? unit.WriteFile(Path.GetRandomFileName(), xml) : "<![CDATA[" + xml + "]]>";

        /// <summary>
        /// Prefixes a payload with its DataFormat: 0 when the value is a file path written by the
        /// harness, 1 when it is inline CDATA, so both readings of the flag get exercised.
        /// </summary>
        static string It(UnitHarness unit, bool file, string xml) => "<DataFormat>" + (file ? "0" : "1") + "</DataFormat><Value>" + Pay(unit, file, xml) + "</Value>";

        /// <summary>
        /// A model element holding one field, e.g. N("ColorAdjustModel", "FileName", "X1") gives
        /// &lt;ColorAdjustModel&gt;&lt;FileName&gt;X1&lt;/FileName&gt;&lt;/ColorAdjustModel&gt;.
        /// </summary>
        static string N(string model, string field, string value) => W(model + "/" + field, value);

        /// <summary>
        /// One ColorCollectionOrderModel per value, kept in argument order; Orders(3, 1) lists 3
        /// before 1, which the sorting test relies on.
        /// </summary>
        static string Orders(params int[] o) => W("ColorCollectionOrderRootModel/ColorCollectionOrders", string.Concat(o.Select(i => W("ColorCollectionOrderModel/Order", i.ToString()))));

        /// <summary>
        /// Maps each argument to '-' when null and 'x' otherwise, so Flags(null, r, null) is "-x-"
        /// and one string asserts which parsed fields are present.
        /// </summary>
        static string Flags(params object[] o) => string.Concat(o.Select(x => x == null ? "-" : "x"));

        /// <summary>
        /// Comma-joins one projected value per item; an empty sequence yields an empty string.
        /// </summary>
        static string Join<T>(IEnumerable<T> items, Func<T, object> f) => string.Join(",", items.Select(f));

        /// <summary>Fills the environment and device-register caches as a UI does at start.</summary>
        static void Caches(UnitHarness unit)
        {
            // The environment reply sets JobRootDirectory to /jobs; it is given before the send
            // that reads it.
            unit.Reply(MK.GetEnvironment, W("Environment", It(unit, false, N("EnvironmentModel", "JobRootDirectory", "/jobs"))));
            unit.Send(unit.Detail.CreateSendMsgModelGetEnvironment());
            // The device-register reply gives device P1 the number 3; together with /jobs this is
            // what makes a parsed Job path come out as /jobs/3/X1.
            unit.Reply(MK.GetDeviceRegisterInfo, W("DeviceRegisterInfos/ReceiveMsgGetDeviceRegisterInfoDeviceRegisterInfoModel",
                It(unit, false, W("DeviceRegisterInfoModel", D + "<DeviceNo>3</DeviceNo>"))));
            unit.Send(unit.Detail.CreateSendMsgModelDeviceRegisterInfo());
        }

        /// <summary>
        /// Checks the model-info request fields and which of ten result fields the reply filled,
        /// across internal or public mode, inline or file payloads, and presence of the optional
        /// tags.
        /// </summary>
        [Theory]
        [InlineData(false, false, true)]
        [InlineData(true, false, true)]
        [InlineData(false, true, true)]
        [InlineData(true, true, true)]
        [InlineData(false, true, false)]
        [InlineData(true, true, false)]
        public void ModelInfoReadsThePublicTagsOrTheInternalBlockInlineOrFromFiles(bool isSetInternal, bool file, bool optional)
        {
            using var unit = new UnitHarness();
            // Wraps a payload under tag/Value; when optional is false the tags SpecialPrint,
            // UvIrradiationForUi and ColorActionDefault yield an empty string, so the reply lacks
            // them entirely.
            string T(string tag, string xml) => optional || tag is not ("SpecialPrint" or "UvIrradiationForUi" or "ColorActionDefault") ? W(tag + "/Value", Pay(unit, file, xml)) : "";
            // An empty model element for a tag, e.g. E("RlFunction") holds <RlFunctionModel/>.
            string E(string tag) => T(tag, "<" + tag + "Model/>");
            // Emits a tag's payload followed by its ink-set and special-set codes, which the test
            // later reads back from ColorReplaceActions and JobComposites.
            string Codes(string tag, string model, string ink, string sp) => T(tag, "<" + model + "/>") + "<InkSetCode>" + ink + "</InkSetCode><SpecialSetCode>" + sp + "</SpecialSetCode>";
            // Public tags sit directly under ModelInfoVersion and the rest inside Internal; the
            // DataFormat flag is set once for the whole reply, 0 with files and 1 inline.
            unit.Reply(MK.GetModelInfo, W("ModelInfo", "<DataFormat>" + (file ? "0" : "1") + "</DataFormat>" + W("ModelInfoVersion",
                E("UvIrradiation") + E("SpecialPrint") + E("EdgeOptimizerDefault") + E("UseSpecialColorStagaHead") + W("Internal",
                    E("ExchangeColorCode") + T("PrintCondition", W("PrintConditionRootModel/PrintConditions", "<PrintConditionModel/><PrintConditionModel/>"))
                    + E("DeviceFunction") + E("RlFunction") + T("UvIrradiationForUi", W("UvIrradiationForUiRootModel/UvIrradiationForUis", "<UvIrradiationForUiModel/>"))
                    + T("ColorActionDefault", W("ColorActionDefaultRootModel/ColorActionDefaults", "<ColorActionDefaultModel/>"))
                    + W("ColorReplaceActions/ReceiveMsgGetModelInfoColorReplaceActionModel", Codes("ColorReplaceAction", "ColorReplaceActionModel", "I1", "2"))
                    + W("JobComposites/ReceiveMsgGetModelInfoJobCompositeModel", Codes("JobComposite", "JobCompositeParamModel", "I2", "3"))))));

            var r = unit.Send(unit.Detail.CreateSendMsgModelGetModelInfo(Mng(), isSetInternal));

            // The request carries the device's model id M1 and version V1, plus InternalCode C1
            // only when isSetInternal is true.
            Assert.Equal("<ModelInfo><ResFormat>1</ResFormat><ModelInfoId>M1</ModelInfoId><Version>V1</Version>" + (isSetInternal ? "<InternalCode>C1</InternalCode>" : "") + "</ModelInfo>",
                unit.LastData(MK.GetModelInfo));
            Assert.Equal(MessageResultKbn.OK, r.Result);
            // One block is read per mode. With isSetInternal, the four public fields stay null and
            // the six internal ones fill; otherwise it is the reverse. Dropping the optional tags
            // clears SpecialPrint in public mode, giving x-xx------. In internal mode it clears
            // the last two fields, giving ----xxxx--. The PrintConditions slot counts only when
            // both entries were parsed.
            Assert.Equal(isSetInternal ? (optional ? "----xxxxxx" : "----xxxx--") : (optional ? "xxxx------" : "x-xx------"), Flags(r.UvIrradiation, r.SpecialPrint, r.EdgeOptimizerDefault, r.UseSpecialColorStagaHead,
                r.ExchangeColorCode, r.DeviceFunction, r.RlFunction, r.PrintConditions?.Count == 2 ? r : null, r.UvIrradiationForUis?.Single(), r.ColorActionDefaults?.Single()));
            // The code tails are checked only for inline internal replies.
            if (isSetInternal && !file)
            {
                var a = r.ColorReplaceActions.Single();
                var c = r.JobComposites.Single();
                // I1 2 comes from the ColorReplaceAction codes and I2 3 from the JobComposite
                // codes written by Codes.
                Assert.Equal("I1 2 I2 3", $"{a.InkSetCode} {a.SpecialSetCode} {c.InkSetCode} {c.SpecialSetCode}");
            }
        }

        /// <summary>
        /// Cutter model info: the device tags are expected when no size id is sent, the size block
        /// when one is.
        /// </summary>
        [Theory]
        [InlineData(false, false, true)]
        [InlineData(true, false, true)]
        [InlineData(false, true, true)]
        [InlineData(true, true, true)]
        [InlineData(true, false, false)]
        [InlineData(true, true, false)]
        public void CutterModelInfoReadsTheDeviceTagsOrTheSizeBlock(bool isSetSizeId, bool file, bool sizeBlock)
        {
            using var unit = new UnitHarness();
            // Each tag holds an empty model, inline or in a file according to file.
            string T(string tag) => W(tag + "/Value", Pay(unit, file, "<" + tag + "Model/>"));
            // CutArea and CutTool exist only inside a SizeId block naming S1, which is Mng's model
            // size.
            unit.Reply(MK.GetCutterModelInfo, W("CutterModelInfo", "<DataFormat>" + (file ? "0" : "1") + "</DataFormat>" + W("ModelInfoVersion",
                T("CutDeviceFunction") + T("CutRlFunction") + (sizeBlock ? W("SizeId", "<SizeId>S1</SizeId>" + T("CutArea") + T("CutTool")) : ""))));

            var r = unit.Send(unit.Detail.CreateSendMsgModelGetModelCutterInfo(Mng(), isSetSizeId));

            // SizeId S1 is sent only when isSetSizeId is true.
            Assert.Equal("<CutterModelInfo><ResFormat>1</ResFormat><ModelInfoId>CM1</ModelInfoId><Version>CV1</Version>" + (isSetSizeId ? "<SizeId>S1</SizeId>" : "") + "</CutterModelInfo>",
                unit.LastData(MK.GetCutterModelInfo));
            Assert.Equal(MessageResultKbn.OK, r.Result);
            // Without a size id the two device functions are filled (xx--); with one only CutArea
            // and CutTool are, and those stay null too when the reply has no size block (----).
            Assert.Equal(!isSetSizeId ? "xx--" : sizeBlock ? "--xx" : "----", Flags(r.CutDeviceFunction, r.CutRlFunction, r.CutArea, r.CutTool));
        }

        /// <summary>Sends a create-job request against a reply naming job J1 and unique job U1.</summary>
        static ReceiveMessageModel Create(UnitHarness unit, SendMessageModel send)
        {
            // The reply is given under the send's own message kind, so this helper serves every
            // create-job variant.
            unit.Reply(send.MessageKbn, "<UniqueJobId><Key>U1</Key></UniqueJobId><Job>" + J + "</Job>");
            var r = unit.Send(send);
            Assert.Equal(MessageResultKbn.OK, r.Result);
            Assert.Null(r.Error);
            // The parsed result must list J1 as its only job id, U1 as the unique job id and P1 as
            // the device.
            Assert.Equal("J1 U1 P1", $"{string.Join(",", r.JobIds)} {r.UniqueJobId} {r.DeviceName}");
            // Returned so progress tests can ask about the jobs it created.
            return r;
        }

        /// <summary>
        /// Expected request prefix for image-based jobs: device, favourite key, and the image path
        /// as a DataFormat 0 value given as is.
        /// </summary>
        static string Image(string favorite, string path) =>
            D + "<Favorite><Key>" + favorite + "</Key></Favorite><ImagePath><DataFormat>0</DataFormat><Value>" + path + "</Value></ImagePath>";

        [Fact]
        public void CreateJobFromImageFilesSendsOneRequestPerPath()
        {
            using var unit = new UnitHarness();
            // One send model per image path; two paths give two models.
            var sends = unit.Detail.CreateSendMsgModelCreateJob(L("/img/a.png", "/img/b.png"), "P1", "F1");
            // Zip pairs each model with its path in order, and Create runs per model so each send
            // has its reply.
            foreach (var (s, path) in sends.Zip(new[] { "/img/a.png", "/img/b.png" }))
            {
                Create(unit, s);
                // Each request names favourite F1 and its own path.
                Assert.Equal(Image("F1", path), unit.LastData(MK.CreateJobFile));
            }
            // Exactly two CreateJobFile requests went out, one per path.
            Assert.Equal(2, unit.RequestCount(MK.CreateJobFile));
        }

        [Fact]
        public void CreateJobCutOrgAdjustSendsItsJobsAsIniText()
        {
            using var unit = new UnitHarness();
            Create(unit, unit.Detail.CreateSendMsgModelCreateJobCutOrgAdjust(Mng()));
            // The favourite is F1, Mng's IsDefault entry, not CreatePdf's F2. Each job goes inline
            // (DataFormat 1) as an empty JobPath line plus a [Job] section with J0's JobId and
            // DeviceName. AutoExecute carries DelJob true and the print and cut paths.
            Assert.Equal(D + "<Favorite><Key>F1</Key></Favorite><CutOrgAdjust><RegistrerMark>RM</RegistrerMark><LabelPrint>LP</LabelPrint><TargetJobId>T1</TargetJobId>"
                + "<Jobs><MsgTagJobModel><JobId>J0</JobId><DataFormat>1</DataFormat><Value>JobPath=\n[Job]\nJobId=J0\nDeviceName=P1\n</Value></MsgTagJobModel></Jobs>"
                + "<SpotColorName>SC</SpotColorName></CutOrgAdjust><AutoExecute><DelJob>true</DelJob><PrintPath>/pp</PrintPath><CutPath>/cp</CutPath></AutoExecute>",
                unit.LastData(MK.CreateJobData));
        }

        /// <summary>
        /// AutoExecute appears only when CreatePdf.AutoExecute is set; then DelJob is false,
        /// PrintPath is ExecFilePath /p.prn and CutPath is empty.
        /// </summary>
        [Theory]
        [InlineData(false, "")]
        [InlineData(true, "<AutoExecute><DelJob>false</DelJob><PrintPath>/p.prn</PrintPath><CutPath /></AutoExecute>")]
        public void CreateJobJigOutLineSendsTheJigAndTheAutoExecuteBlockWhenAsked(bool autoExecute, string tail)
        {
            using var unit = new UnitHarness();
            var mng = Mng();
            // Changes only this test's fixture, since Mng builds a new one per call.
            mng.MsgArgInfo.CreatePdf.AutoExecute = autoExecute;
            Create(unit, unit.Detail.CreateSendMsgModelCreateJobJigOutLine(mng, "/jig.pdf"));
            // The jig job uses CreatePdf's favourite F2 and JigParam JG, with the given PDF as its
            // image.
            Assert.Equal(Image("F2", "/jig.pdf") + "<Jig><Jig>JG</Jig></Jig>" + tail, unit.LastData(MK.CreateJobFix));
        }

        [Fact]
        public void CreateJobColorChartSendsTheChart()
        {
            using var unit = new UnitHarness();
            Create(unit, unit.Detail.CreateSendMsgModelCreateJobColorChart(Mng(), "/chart.pdf"));
            // The chart request uses favourite F2 and takes ColorSpace 18 and chart name CC from
            // CreatePdf.
            Assert.Equal(Image("F2", "/chart.pdf") + "<ColorChart><ColorSpace>18</ColorSpace><ColorChartName>CC</ColorChartName></ColorChart>", unit.LastData(MK.CreateJobJdf));
        }

        [Fact]
        public void ProgressIsAskedForTheCreatedJobsAndForGivenUniqueJobIds()
        {
            using var unit = new UnitHarness();
            // Expected request body: one UniqueJobs entry per id, each nested as
            // MsgTagJobModel/JobId.
            string Uniq(params string[] ids) => W("UniqueJobs", string.Concat(ids.Select(i => W("MsgTagJobModel/JobId", i))));
            var created = Create(unit, unit.Detail.CreateSendMsgModelCreateJob("/a.png", "P1", "F1"));
            // This progress reply for U1 and U2 is given once and answers all the sends below.
            unit.Reply(MK.GetProgress, W("Progress", W("ReceiveMsgProgressProgressModel/JobId", "U1") + W("ReceiveMsgProgressProgressModel/JobId", "U2")));

            // The created job yields exactly one progress request.
            var r = unit.Send(unit.Detail.CreateSendMsgModelGetProgress(created).Single());
            // That request names J1, the created job id, not the unique id U1.
            Assert.Equal(Uniq("J1"), unit.LastData(MK.GetProgress));
            // The parent kind CreateJobFile is carried over from the create-job result.
            Assert.Equal(MK.CreateJobFile, r.ParentMessageKbn);

            // Unique ids can also be given directly together with a device and a parent kind.
            r = unit.Send(unit.Detail.CreateSendMsgModelGetProgress("P1", MK.CreateJobFix, L("U1", "U2")));
            Assert.Equal(Uniq("U1", "U2"), unit.LastData(MK.GetProgress));
            // Both ids go into one request, the parsed entries follow the reply order U1 then U2,
            // and the device and parent kind are carried through.
            Assert.Equal("U1,U2 U1,U2 P1 CreateJobFix", $"{string.Join(",", r.UniqueJobIds)} {Join(r.Progresses, p => p.JobId)} {r.DeviceName} {r.ParentMessageKbn}");

            // A result with two received job ids splits into two requests, one per id, J1 then J2.
            var two = unit.Detail.CreateSendMsgModelGetProgress(new ReceiveMessageModel { ReceiveJobIds = L("J1", "J2"), JobIds = L("J1", "J2") });
            Assert.Equal("J1|J2", string.Join("|", two.Select(s => string.Join(",", s.UniqueJobIds))));
        }

        /// <summary>A job-info reply for a kind, each entry keyed X1 (order 1 for the colour-collection order).</summary>
        static string JobInfoReply(UnitHarness unit, PT kind, bool file)
        {
            // Every payload is inline or in a file according to the file flag.
            string I(string xml) => It(unit, file, xml);
            // Device-keyed kinds share one nesting, e.g. Dev("Jig") puts a JigModel with FileName
            // X1 under Devices/ReceiveMsgGetJigDeviceModel/Jigs/MsgTagJigModel.
            string Dev(string x) => W("Devices/ReceiveMsgGet" + x + "DeviceModel/" + x + "s/MsgTag" + x + "Model", I(N(x + "Model", "FileName", "X1")));
            // ColorCollection and ColorCollectionAdjust share one reply shape. CalibrationList has
            // no payload, its profile name being a plain element. The default arm covers
            // MultipleMediaSizePrintList and any other kind.
            return kind switch
            {
                PT.Job => W("Jobs/MsgTagJobModel", "<JobId>X1</JobId>" + I(JobX1)),
                PT.PrintArea => Dev("PrintArea"),
                PT.DeviceAdjust => Dev("DeviceAdjust"),
                PT.Jig => Dev("Jig"),
                PT.ColorAdjust => W("Profiles/ReceiveMsgGetColorAdjustProfileModel/ColorAdjusts/MsgTagColorAdjustModel", I(N("ColorAdjustModel", "FileName", "X1"))),
                PT.ColorCollectionOrder => W("Devices/ReceiveMsgGetColorCollectionOrderDeviceModel/ColorCollectionOrders/MsgTagColorCollectionOrderModel", I(Orders(1))),
                PT.ColorCollection or PT.ColorCollectionAdjust => Dev("ColorCollection"),
                PT.ColorReplace => W("ColorReplaces/MsgTagColorReplaceModel", "<JobId>X1</JobId>" + I("<ColorReplaceModel/>")),
                PT.VariableTemplate => W("VariablePrintings/MsgTagVariableDataPrintingModell", "<JobId>X1</JobId>" + W("VariableData", I(N("VariableDataInfoModel", "VariableTemplate", "X1")))),
                PT.ColorMatching => W("Devices/ReceiveMsgGetColorMatchingDevicesModel", D + W("ColorMatchings/MsgTagColorMatchingModel", I(N("ColorMatchingModel", "FileName", "X1")))),
                PT.CalibrationList => W("CalibrationDeviceDatas/MsgTagCalibrationInfoModel", D + W("CalibrationDeviceProfiles/MsgTagCalibrationDeviceProfileModel",
                    "<DeviceProfileName>X1</DeviceProfileName>" + W("CalibrationDetails/MsgTagCalibrationDetailModel/StandardNo", "1"))),
                PT.OptiScoutCutCondition => W("OptiScoutCutConditions/MsgTagOptiScoutCutConditionModel", I(N("OptiScoutCutConditionModel", "PresetName", "X1"))),
                _ => W("MultipleMediaSizeParams/MsgTagMultipleMediaSizeParamModel", "<JobId>X1</JobId>" + I("<MultipleMediaSizeModel/>")),
            };
        }

        /// <summary>
        /// Projects the parsed list for a kind to one comma-joined string for comparison with
        /// Expected; CalibrationList flattens the profiles of every device entry.
        /// </summary>
        static string Summary(PT kind, ReceiveMessageModel r) => kind switch
        {
            PT.Job => Join(r.Jobs, m => m.JobPath),
            PT.PrintArea => Join(r.PrintAreas, m => m.FileName),
            PT.DeviceAdjust => Join(r.DeviceAdjusts, m => m.FileName),
            PT.Jig => Join(r.Jigs, m => m.FileName),
            PT.ColorAdjust => Join(r.ColorAdjusts, m => m.FileName),
            PT.ColorCollectionOrder => Join(r.ColorCollectionOrders, m => m.Order),
            PT.ColorCollection or PT.ColorCollectionAdjust => Join(r.ColorCollections, m => m.FileName),
            PT.ColorReplace => Join(r.ColorReplaces, m => m.JobId),
            PT.VariableTemplate => Join(r.VariableDataInfos, m => m.VariableTemplate),
            PT.ColorMatching => Join(r.ColorMatchings, m => m.FileName),
            PT.CalibrationList => Join(r.CalibrationDataInfo.CalibrationDeviceDatas.SelectMany(d => d.CalibrationDeviceProfiles), m => m.DeviceProfileName),
            PT.OptiScoutCutCondition => Join(r.optiScoutCutConditionModels, m => m.PresetName),
            _ => Join(r.MultipleMediaSizeModels, m => m.JobId),
        };

        /// <summary>
        /// A Job path is /jobs/3/X1, built from the /jobs root and device number 3 that Caches
        /// supplies plus job id X1; the order kind yields its Order 1; every other kind yields X1.
        /// </summary>
        static string Expected(PT kind) => kind == PT.Job ? "/jobs/3/X1" : kind == PT.ColorCollectionOrder ? "1" : "X1";

        /// <summary>
        /// Columns are the ParameterType body (R plus the kind's number), then the tails expected
        /// for all, by_inkName and by_filename. Ink-name mode sends ink and special set; file-name
        /// mode sends file names, job ids or profile names; all sends S0 or nothing.
        /// ColorCollectionAdjust sends empty DeviceName and InkSetCode by ink name, and
        /// ColorCollectionOrder sends only S0 even by file name.
        /// </summary>
        [Theory]
        [InlineData(PT.Job, R + "1", "", D, "<Jobs><MsgTagJobModel>" + J + "</MsgTagJobModel></Jobs>")]
        [InlineData(PT.PrintArea, R + "2", "", D, D + "<PrintAreas><MsgTagPrintAreaModel>" + F + "</MsgTagPrintAreaModel></PrintAreas>")]
        [InlineData(PT.DeviceAdjust, R + "3", "", D, D + "<DeviceAdjusts><MsgTagDeviceAdjustModel>" + F + "</MsgTagDeviceAdjustModel></DeviceAdjusts>")]
        [InlineData(PT.Jig, R + "4", "", D, D + "<Jigs><MsgTagJigModel>" + F + "</MsgTagJigModel></Jigs>")]
        [InlineData(PT.ColorAdjust, R + "5", S0, Ink, Ink + "<ProfileName>PR</ProfileName><ColorAdjusts><MsgTagColorAdjustModel>" + F + "</MsgTagColorAdjustModel></ColorAdjusts>")]
        [InlineData(PT.ColorCollectionOrder, R + "6", S0, Ink, S0)]
        [InlineData(PT.ColorCollection, R + "7", S0, Ink, Ink + "<ColorCollections><MsgTagColorCollectionModel>" + F + "</MsgTagColorCollectionModel></ColorCollections>")]
        [InlineData(PT.ColorCollectionAdjust, R + "7", S0, "<DeviceName /><InkSetCode />" + S0,
            "<DeviceName /><InkSetCode />" + S0 + "<ColorCollections><MsgTagColorCollectionModel>" + F + "</MsgTagColorCollectionModel></ColorCollections>")]
        [InlineData(PT.ColorReplace, R + "9", "", D, "<ColorReplaces><MsgTagColorReplaceModel>" + J + "</MsgTagColorReplaceModel></ColorReplaces>")]
        [InlineData(PT.VariableTemplate, R + "10", "", D, "<VariableDataPrintings><MsgTagVariableDataPrintingModell><JobId>J1</JobId></MsgTagVariableDataPrintingModell></VariableDataPrintings>")]
        [InlineData(PT.ColorMatching, R + "11", "", D, D + "<ColorMatchings><MsgTagColorMatchingModel>" + F + "</MsgTagColorMatchingModel></ColorMatchings>")]
        [InlineData(PT.CalibrationList, R + "13", "", D, D + "<DeviceProfiles><MsgTagCalibrationModel><DeviceProfileName>PN</DeviceProfileName></MsgTagCalibrationModel></DeviceProfiles>")]
        [InlineData(PT.OptiScoutCutCondition, R + "14", "", "", "<OptiScoutCutConditions><MsgTagOptiScoutCutConditionModel>" + F + "</MsgTagOptiScoutCutConditionModel></OptiScoutCutConditions>")]
        [InlineData(PT.MultipleMediaSizePrintList, R + "15", "", D, "<MultipleMediaSizeParamModels><MsgTagMultipleMediaSizeParamModel>" + J + "</MsgTagMultipleMediaSizeParamModel></MultipleMediaSizeParamModels>")]
        public void JobInfoOfEachKindGoesOutPerAcquisitionAndComesBackParsed(PT kind, string type, string all, string byInkName, string byFileName)
        {
            using var unit = new UnitHarness();
            // Caches run first so the Job kind can resolve its path.
            Caches(unit);
            // One reply, given once, answers all three sends in the loop.
            unit.Reply(MK.GetJobInfo, JobInfoReply(unit, kind, false));
            // Modes run in the order all, by_filename, by_inkName; each tuple pairs a mode with
            // its expected tail.
            foreach (var (acq, tail) in new[] { (AcquisitionKbn.all, all), (AcquisitionKbn.by_filename, byFileName), (AcquisitionKbn.by_inkName, byInkName) })
            {
                var r = unit.Send(unit.Detail.CreateSendMsgModelGetJobInfo(Mng(acq), kind));
                // The request starts with the acquisition as its integer value, then the parameter
                // type, then the mode's tail.
                Assert.Equal("<Acquisition>" + (int)acq + "</Acquisition><ParameterType>" + type + "</Value></ParameterType>" + tail, unit.LastData(MK.GetJobInfo));
                Assert.Equal(MessageResultKbn.OK, r.Result);
                // The parsed result records which kind was asked for.
                Assert.Equal(kind, r.Target.ParameterType);
                // Parsed entries are compared only on the by_inkName pass.
                if (acq == AcquisitionKbn.by_inkName)
                    Assert.Equal(Expected(kind), Summary(kind, r));
            }
        }

        [Fact]
        public void ColourMatchingJobInfoWithAllNamesNoDeviceAndKeepsTheUiDevicesEntries()
        {
            using var unit = new UnitHarness();
            string Cm(bool file, string name) => W("MsgTagColorMatchingModel", It(unit, file, N("ColorMatchingModel", "FileName", name)));
            string Dev(string device, params string[] entries) => W("ReceiveMsgGetColorMatchingDevicesModel", "<DeviceName>" + device + "</DeviceName>" + W("ColorMatchings", string.Concat(entries)));
            // P2 lists b1, and P1 lists a2 from a file followed by a1 inline.
            unit.Reply(MK.GetJobInfo, W("Devices", Dev("P2", Cm(false, "b1")) + Dev("P1", Cm(true, "a2"), Cm(false, "a1"))));

            var r = unit.Send(unit.Detail.CreateSendMsgModelGetJobInfo(Mng(AcquisitionKbn.all), PT.ColorMatching));

            // With acquisition all, no device is named in the request.
            Assert.DoesNotContain("DeviceName", unit.LastData(MK.GetJobInfo));
            Assert.Equal(MessageResultKbn.OK, r.Result);
            // Only the entries of P1, Mng's device, are kept, and they come back as a1,a2 though
            // a2 was sent first.
            Assert.Equal("a1,a2", Join(r.ColorMatchings, m => m.FileName));
        }

        /// <summary>
        /// CalibrationList is absent here; its reply carries no payload that could be put in a
        /// file.
        /// </summary>
        [Theory]
        [InlineData(PT.Job)]
        [InlineData(PT.PrintArea)]
        [InlineData(PT.DeviceAdjust)]
        [InlineData(PT.Jig)]
        [InlineData(PT.ColorAdjust)]
        [InlineData(PT.ColorCollectionOrder)]
        [InlineData(PT.ColorCollection)]
        [InlineData(PT.ColorCollectionAdjust)]
        [InlineData(PT.ColorReplace)]
        [InlineData(PT.VariableTemplate)]
        [InlineData(PT.ColorMatching)]
        [InlineData(PT.OptiScoutCutCondition)]
        [InlineData(PT.MultipleMediaSizePrintList)]
        public void JobInfoPayloadsGivenAsFilePathsAreReadFromTheFiles(PT kind)
        {
            // A harness built with the File format, whose job-info requests carry ResFormat 0.
            using var unit = new UnitHarness(MessageDataFormatKbn.File);
            Caches(unit);
            // Every payload is written to a file and referenced by path with DataFormat 0.
            unit.Reply(MK.GetJobInfo, JobInfoReply(unit, kind, true));
            var r = unit.Send(unit.Detail.CreateSendMsgModelGetJobInfo(Mng(AcquisitionKbn.by_inkName), kind));
            Assert.Contains("<ResFormat>0</ResFormat>", unit.LastData(MK.GetJobInfo));
            Assert.Equal(Expected(kind), Summary(kind, r));
        }

        /// <summary>
        /// Colour space 18 with acquisition all sends the Ink tail taken from Mng; colour space 1
        /// by file name sends S0 and the chart file name from FileNames.
        /// </summary>
        [Theory]
        [InlineData(18, AcquisitionKbn.all, Ink)]
        [InlineData(1, AcquisitionKbn.by_filename, S0 + "<ColorCharts><MsgTagColorChartModel><FileName>c1.xml</FileName></MsgTagColorChartModel></ColorCharts>")]
        public void JobInfoForColorChartSendsTheSpectralFieldsOnlyForColourSpace18(int colorSpace, AcquisitionKbn acq, string fields)
        {
            using var unit = new UnitHarness();
            // The reply's ColorSpace 18 and DeviceName P9 are read back whatever was requested.
            unit.Reply(MK.GetJobInfo, W("ColorCharts/MsgTagColorChartModel", It(unit, false, N("ColorChartModel", "FileName", "X1"))) + "<ColorSpace>18</ColorSpace><DeviceName>P9</DeviceName>");
            var arg = new MsgArgGetJobInfo { Acquisition = acq, ColorSpace = colorSpace, FileNames = L("c1.xml") };

            // Mng is passed only for colour space 18; the other case passes null.
            var r = unit.Send(unit.Detail.CreateSendMsgModelGetJobInfoForColorChart(arg, colorSpace == 18 ? Mng() : null));

            // ParameterType ends in 12, and the requested ColorSpace follows it before the ink or
            // file fields.
            Assert.Equal("<Acquisition>" + (int)acq + "</Acquisition><ParameterType>" + R + "12</Value></ParameterType><ColorSpace>" + colorSpace + "</ColorSpace>" + fields,
                unit.LastData(MK.GetJobInfo));
            Assert.Equal("X1 18 P9", $"{Join(r.ColorCharts, m => m.FileName)} {r.ColorSpace} {r.DeviceName}");
        }

        /// <summary>
        /// NORMAL by file name sends the template type and name and reads the template branch.
        /// VariableDataPrinting with acquisition all sends no extra fields. It reads the per-job
        /// branch with its JobId and DataFilePath.
        /// </summary>
        [Theory]
        [InlineData(VariableKbn.NORMAL, AcquisitionKbn.by_filename,
            "<VariableTemplateType>1</VariableTemplateType><VariableTemplates><MsgTagVariableTemplateModel><TemplateName>t1</TemplateName></MsgTagVariableTemplateModel></VariableTemplates>", "X1  ")]
        [InlineData(VariableKbn.VariableDataPrinting, AcquisitionKbn.all, "", "X1 J1 /d.csv")]
        public void JobInfoForVariableTemplateTakesTheTemplateOrThePerJobBranch(VariableKbn type, AcquisitionKbn acq, string tail, string expected)
        {
            using var unit = new UnitHarness();
            string info = It(unit, false, N("VariableDataInfoModel", "VariableTemplate", "X1"));
            // Both branches carry the same inline VariableDataInfoModel payload.
            unit.Reply(MK.GetJobInfo, type == VariableKbn.NORMAL ? W("VariablePrintings/MsgTagVariableTemplateModel", "<TemplateName>t1</TemplateName>" + info)
                : W("VariablePrintings/MsgTagVariableDataPrintingModell", J + "<DataFilePath>/d.csv</DataFilePath>" + W("VariableData", info)));

            var r = unit.Send(unit.Detail.CreateSendMsgModelGetJobInfoForVariableTemplate(new MsgArgGetJobInfo { Acquisition = acq, VariableTemplateType = type, FileNames = L("t1") }));

            Assert.Equal("<Acquisition>" + (int)acq + "</Acquisition><ParameterType>" + R + "10</Value></ParameterType>" + tail, unit.LastData(MK.GetJobInfo));
            var v = r.VariableDataInfos.Single();
            // In the template branch JobId and DataFilePath come out empty, so the expected string
            // is X1 followed by two spaces.
            Assert.Equal(expected, $"{v.VariableTemplate} {v.JobId} {v.DataFilePath}");
        }

        [Fact]
        public void JobInfoForOptiScoutAllAsksForEverythingInlineAndSortsThePresets()
        {
            // Built with the File format, yet the request below still carries ResFormat 1.
            using var unit = new UnitHarness(MessageDataFormatKbn.File);
            unit.Reply(MK.GetJobInfo, W("OptiScoutCutConditions", string.Concat(new[] { "A", "B" }.Select(p =>
                W("MsgTagOptiScoutCutConditionModel", It(unit, false, N("OptiScoutCutConditionModel", "PresetName", p)))))));

            var r = unit.Send(unit.Detail.CreateSendMsgGetJobInfoForOptiScoutAll());

            // Acquisition 0 and parameter type 14 with no further tail.
            Assert.Equal("<Acquisition>0</Acquisition><ParameterType>" + R + "14</Value></ParameterType>", unit.LastData(MK.GetJobInfo));
            // Presets sent as A then B are expected back as B,A.
            Assert.Equal("B,A", Join(r.optiScoutCutConditionModels, m => m.PresetName));
        }

        /// <summary>
        /// An NG reply for model info, cutter model info and each job-info kind listed.
        /// </summary>
        [Theory]
        [InlineData(MK.GetModelInfo, PT.Job)]
        [InlineData(MK.GetCutterModelInfo, PT.Job)]
        [InlineData(MK.GetJobInfo, PT.Job)]
        [InlineData(MK.GetJobInfo, PT.PrintArea)]
        [InlineData(MK.GetJobInfo, PT.DeviceAdjust)]
        [InlineData(MK.GetJobInfo, PT.Jig)]
        [InlineData(MK.GetJobInfo, PT.ColorAdjust)]
        [InlineData(MK.GetJobInfo, PT.ColorCollectionOrder)]
        [InlineData(MK.GetJobInfo, PT.ColorCollection)]
        [InlineData(MK.GetJobInfo, PT.ColorCollectionAdjust)]
        [InlineData(MK.GetJobInfo, PT.ColorReplace)]
        [InlineData(MK.GetJobInfo, PT.ColorMatching)]
        [InlineData(MK.GetJobInfo, PT.OptiScoutCutCondition)]
        [InlineData(MK.GetJobInfo, PT.MultipleMediaSizePrintList)]
        public void NgReplyCarriesTheErrorOfItsDataPart(MK kbn, PT kind)
        {
            using var unit = new UnitHarness();
            // The NG reply body holds only an Error element.
            unit.Reply(kbn, "<Error><Id>E7</Id><ErrorCd>7</ErrorCd><Detail>busy</Detail></Error>", MessageResultKbn.NG);

            // Picks the builder by message kind; kind matters only for GetJobInfo.
            var r = unit.Send(kbn == MK.GetModelInfo ? unit.Detail.CreateSendMsgModelGetModelInfo(Mng(), true)
                : kbn == MK.GetCutterModelInfo ? unit.Detail.CreateSendMsgModelGetModelCutterInfo(Mng(), true)
                : unit.Detail.CreateSendMsgModelGetJobInfo(Mng(), kind));

            Assert.Equal(MessageResultKbn.NG, r.Result);
            // Id, ErrorCd and Detail are all carried into r.Error.
            Assert.Equal("E7 7 busy", $"{r.Error.Id} {r.Error.ErrorCd} {r.Error.Detail}");
        }

        /// <summary>
        /// Format 0 points at a missing file, 7 is not a format the reply uses elsewhere, and 1 is
        /// inline but marked NG; no job is parsed in any case.
        /// </summary>
        [Theory]
        [InlineData("0", MessageResultKbn.OK)]
        [InlineData("7", MessageResultKbn.OK)]
        [InlineData("1", MessageResultKbn.NG)]
        public void JobIdsAreKeptWhenTheJobBodyIsMissingUnknownOrNotOk(string dataFormat, MessageResultKbn result)
        {
            using var unit = new UnitHarness();
            unit.Reply(MK.GetJobInfo, W("Jobs/MsgTagJobModel", "<JobId>X1</JobId><DataFormat>" + dataFormat + "</DataFormat><Value>"
                + (dataFormat == "0" ? "/no/such/job.json" : JobX1) + "</Value>"), result);

            var r = unit.Send(unit.Detail.CreateSendMsgModelGetJobInfo(Mng(), PT.Job));

            Assert.Equal(result, r.Result);
            // The job id X1 is still recorded in ReceiveJobIds.
            Assert.Equal(new[] { "X1" }, r.ReceiveJobIds);
            // Jobs is an empty list rather than null.
            Assert.Empty(r.Jobs);
        }

        /// <summary>
        /// ColorCollection keeps only b, the type-1 entry. ColorCollectionAdjust keeps all three
        /// with the default c first. Order entries from several items are merged and sorted to
        /// 1,2,3.
        /// </summary>
        [Theory]
        [InlineData(PT.ColorCollection, "b")]
        [InlineData(PT.ColorCollectionAdjust, "c,a,b")]
        [InlineData(PT.ColorCollectionOrder, "1,2,3")]
        public void ColourCollectionReadersKeepEveryEntryFilterTheirTypesAndSort(PT kind, string expected)
        {
            using var unit = new UnitHarness();
            // One collection entry with its default flag, file name and CollectionType.
            string Col(string name, bool isDefault, int type) => W("MsgTagColorCollectionModel", It(unit, false,
                W("ColorCollectionModel", "<IsDefault>" + (isDefault ? "true" : "false") + "</IsDefault><FileName>" + name + "</FileName><CollectionType>" + type + "</CollectionType>")));
            // The order reply has one item listing 3 and 1 and another listing 2; the collection
            // reply lists b (type 1), a (type 2) and c (default, type 4).
            unit.Reply(MK.GetJobInfo, kind == PT.ColorCollectionOrder
                ? W("Devices/ReceiveMsgGetColorCollectionOrderDeviceModel/ColorCollectionOrders", W("MsgTagColorCollectionOrderModel", It(unit, false, Orders(3, 1)))
                    + W("MsgTagColorCollectionOrderModel", It(unit, false, Orders(2))))
                : W("Devices/ReceiveMsgGetColorCollectionDeviceModel/ColorCollections", Col("b", false, 1) + Col("a", false, 2) + Col("c", true, 4)));

            var r = unit.Send(unit.Detail.CreateSendMsgModelGetJobInfo(Mng(), kind));

            Assert.Equal(expected, Summary(kind, r));
        }
    }
}
