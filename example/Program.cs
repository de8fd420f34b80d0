/*
 * Sends one environment request to the unit controller and prints the reply. It fills a
 * StartInfoModel with this UI unit and the controller address, then wraps it in ProcMsgDetail and
 * ProcMessage. Exit codes are 2 for bad arguments, 1 when the reply carries an error, and 0 after
 * printing the job root directory.
 */
using System;
using cmnUiBases.Const;
using cmnUiBases.Model;
using cmnUiBases.Util;
using msgUiControl;
using msgUiControl.Proc;

namespace Example
{
    /// <summary>The library's one short example: asks the unit controller for the environment and prints it.</summary>
    public static class Program
    {
        /// <summary>Arguments: the unit controller's port, then its host (default 127.0.0.1).</summary>
        public static int Main(string[] args)
        {
            // A non-numeric first argument is rejected the same way as a missing one.
            if (args.Length < 1 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: Example PORT [HOST]");
                return 2;
            }
            var startInfo = new StartInfoModel();
            startInfo.UnitUi.IpAddress = "127.0.0.1";
            startInfo.UnitUi.UnitPartsNo = "UI01";
            startInfo.UnitUi.MsgDataFormat = MessageConst.MessageDataFormatKbn.Cdata;
            // A second argument replaces the loopback host; any later arguments are ignored.
            startInfo.UnitCtrl.IpAddress = args.Length > 1 ? args[1] : "127.0.0.1";
            startInfo.UnitCtrl.PortNo = port;
            startInfo.UiConfig.MsgSettings.RetryCnt = 1;
            startInfo.UiConfig.MsgSettings.TimeOut = 3000;
            var detail = new ProcMsgDetail(startInfo, new SolutionInfoModel { ProductCode = "RIPUI" });
            // The relative log path resolves against the current working directory.
            var proc = new ProcMessage(detail, new LogUtil("example.log"));

            var reply = proc.SendToReceiveMessage(detail.CreateSendMsgModelGetEnvironment());

            Console.WriteLine($"Result: {reply.Result}");
            if (reply.Error != null)
            {
                Console.WriteLine($"Error: {reply.Error.Id} {reply.Error.Detail}");
                return 1;
            }
            Console.WriteLine($"JobRootDirectory: {reply.Environment.JobRootDirectory}");
            return 0;
        }
    }
}
