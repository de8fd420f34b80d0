/*
 * Runs one GetEnvironment request end to end through UnitHarness, from the request the server
 * records to the parsed reply and the log line. A second test shows that a reply made only of an
 * Error element gives NG with that error.
 */
using System.IO;
using cmnUiBases.Const;
using Xunit;

namespace msgUiControl.Tests
{
    /// <summary>The build, the transport and the start: one message end to end, and the error reply.</summary>
    public class TransportTests
    {
        [Fact]
        public void EnvironmentRequestTravelsToTheUnitAndItsReplyIsParsed()
        {
            using var unit = new UnitHarness();
            // The Value is escaped XML, and JobRootDirectory is read from inside it.
            unit.Reply(MessageConst.MessageKbn.GetEnvironment,
                "<Environment><DataFormat>1</DataFormat><Value>&lt;EnvironmentModel&gt;&lt;JobRootDirectory&gt;/jobs/root&lt;/JobRootDirectory&gt;&lt;/EnvironmentModel&gt;</Value></Environment>");

            var reply = unit.Send(unit.Detail.CreateSendMsgModelGetEnvironment());

            string request = unit.LastRequest(MessageConst.MessageKbn.GetEnvironment);
            Assert.Contains("<ProcId>00060004</ProcId>", request);
            // AppId comes from the ProductCode RIPUI that the harness passes in its
            // SolutionInfoModel.
            Assert.Contains("<AppId>RIPUI</AppId>", request);
            Assert.Equal("<Environment><ResFormat>1</ResFormat></Environment>", unit.LastData(MessageConst.MessageKbn.GetEnvironment));
            Assert.Equal(MessageConst.MessageResultKbn.OK, reply.Result);
            Assert.Null(reply.Error);
            Assert.Equal("/jobs/root", reply.Environment.JobRootDirectory);
            Assert.Contains("Result OK", File.ReadAllText(unit.LogPath));
        }

        [Fact]
        public void TopLevelErrorReplyGivesNgWithThatError()
        {
            using var unit = new UnitHarness();
            // With no Header element, the result is NG.
            unit.ReplyRaw(MessageConst.MessageKbn.GetEnvironment,
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><Message><Error><Id>E042</Id><ErrorCd>42</ErrorCd><Detail>unit busy</Detail></Error></Message>");

            var reply = unit.Send(unit.Detail.CreateSendMsgModelGetEnvironment());

            Assert.Equal(MessageConst.MessageResultKbn.NG, reply.Result);
            Assert.Equal("E042", reply.Error.Id);
            Assert.Equal("unit busy", reply.Error.Detail);
            // The log file records the error id.
            Assert.Contains("ErrorId : E042", File.ReadAllText(unit.LogPath));
        }
    }
}
