using System;
using System.IO;
using System.Linq;
using cmnUiBases.Const;
using cmnUiBases.Model;
using cmnUiBases.MsgModel;
using cmnUiBases.Util;
using msgUiControl;
using msgUiControl.Proc;
using UnitCtrlStandIn;

namespace msgUiControl.Tests
{
    /// <summary>
    /// The library as a UI joins it, against the stand-in unit controller on a free loopback port with a
    /// temporary reply folder: ProcMsgDetail, ProcMessage, SendMsgHandle, the native sender, the stand-in.
    /// </summary>
    public sealed class UnitHarness : IDisposable
    {
        public string ReplyDir { get; }
        public string LogPath { get; }
        public StandInServer Server { get; }
        public StartInfoModel StartInfo { get; }
        public ProcMsgDetail Detail { get; }
        public ProcMessage Proc { get; }

        public UnitHarness(MessageConst.MessageDataFormatKbn dataFormat = MessageConst.MessageDataFormatKbn.Cdata)
        {
            ReplyDir = Path.Combine(Path.GetTempPath(), "msgUiControl.Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ReplyDir);
            LogPath = Path.Combine(ReplyDir, "ui.log");
            Server = new StandInServer(ReplyDir);
            Server.Start();
            StartInfo = new StartInfoModel();
            StartInfo.UnitUi.IpAddress = "127.0.0.1";
            StartInfo.UnitUi.PortNo = 50001;
            StartInfo.UnitUi.UnitPartsNo = "UI01";
            StartInfo.UnitUi.MsgDataFormat = dataFormat;
            StartInfo.UnitCtrl.IpAddress = "127.0.0.1";
            StartInfo.UnitCtrl.PortNo = Server.Port;
            StartInfo.UnitCtrl.UnitPartsNo = "CTRL01";
            StartInfo.UiConfig.MsgSettings.RetryCnt = 1;
            StartInfo.UiConfig.MsgSettings.TimeOut = 3000;
            StartInfo.UiConfig.MsgSettings.ProcessingStateRenewTime = 50;
            Detail = new ProcMsgDetail(StartInfo, new SolutionInfoModel { ProductCode = "RIPUI" });
            Proc = new ProcMessage(Detail, new LogUtil(LogPath));
        }

        /// <summary>Writes the reply file for a kind: a normal reply with the given data part.</summary>
        public void Reply(MessageConst.MessageKbn kbn, string data, MessageConst.MessageResultKbn result = MessageConst.MessageResultKbn.OK)
        {
            string id = MessageConst.Id(kbn);
            File.WriteAllText(Path.Combine(ReplyDir, id + ".xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><Message><Header>" +
                "<Src><Ip>127.0.0.1</Ip><Port>" + Server.Port + "</Port><UnitId>CTRL01</UnitId></Src>" +
                "<Dst><Ip>127.0.0.1</Ip><Port>50001</Port><UnitId>UI01</UnitId></Dst>" +
                "<AppId>RIPUI</AppId><ProcId>" + id + "</ProcId><Result>" + MessageConst.Id(result) + "</Result></Header>" +
                "<Data>" + data + "</Data></Message>");
        }

        /// <summary>Writes a raw reply file for a kind.</summary>
        public void ReplyRaw(MessageConst.MessageKbn kbn, string message)
        {
            File.WriteAllText(Path.Combine(ReplyDir, MessageConst.Id(kbn) + ".xml"), message);
        }

        /// <summary>Writes a file in the reply folder (a payload that a reply names by path) and returns its path.</summary>
        public string WriteFile(string name, string text)
        {
            string path = Path.Combine(ReplyDir, name);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>Builds, sends and parses one request.</summary>
        public ReceiveMessageModel Send(SendMessageModel sendModel)
        {
            return Proc.SendToReceiveMessage(sendModel);
        }

        /// <summary>The last request the stand-in received for a kind, whole.</summary>
        public string LastRequest(MessageConst.MessageKbn kbn)
        {
            return File.ReadAllText(Server.RequestFiles(MessageConst.Id(kbn)).Last());
        }

        /// <summary>The data part of the last request for a kind (between &lt;Data&gt; and &lt;/Data&gt;).</summary>
        public string LastData(MessageConst.MessageKbn kbn)
        {
            string req = LastRequest(kbn);
            int st = req.IndexOf(MessageConst.TAG_DATA_ST, StringComparison.Ordinal);
            int ed = req.LastIndexOf(MessageConst.TAG_DATA_ED, StringComparison.Ordinal);
            return st < 0 || ed < st ? string.Empty : req.Substring(st + MessageConst.TAG_DATA_ST.Length, ed - st - MessageConst.TAG_DATA_ST.Length);
        }

        /// <summary>The number of requests the stand-in received for a kind.</summary>
        public int RequestCount(MessageConst.MessageKbn kbn)
        {
            return Server.RequestFiles(MessageConst.Id(kbn)).Length;
        }

        /// <summary>Sends a job information request whose reply holds job X1 on a device; returns the JobPath the library gives it from
        /// its environment and device caches, or the reply's error detail when that fails.</summary>
        public string JobPath(string device)
        {
            Reply(MessageConst.MessageKbn.GetJobInfo, "<Jobs><MsgTagJobModel><DataFormat>1</DataFormat><Value>{\"Job\":{\"JobId\":\"X1\",\"DeviceName\":\"" + device + "\"}}</Value></MsgTagJobModel></Jobs>");
            var reply = Send(Detail.CreateSendMsgModelGetJobInfo(new() { DeviceRegisterInfo = new(), MsgArgInfo = new() { GetJobInfo = new() } }, MessageConst.ParameterTypeKbn.Job));
            return reply.Error?.Detail ?? reply.Jobs.Single().JobPath;
        }

        public void Dispose()
        {
            Server.Dispose();
            try { Directory.Delete(ReplyDir, true); } catch (IOException) { }
        }
    }
}
