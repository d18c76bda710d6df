using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using ErrorManagerStandIn;
using VitalZenIdentifier.ErrorService;
using Xunit;

namespace Gallefen.Tests
{
    /// <summary>
    /// Each test hosts a fresh stand-in service at the address of the endpoint in App.config, and
    /// reads back what arrived through the project's ErrorManagerServiceClient.
    /// </summary>
    public class EventManagerTests
    {
        private static ServiceHost OpenService()
        {
            // The client is built only to read the endpoint address from its named configuration,
            // so the host listens where configured clients send.
            var address = new ErrorManagerServiceClient("BasicHttpBinding_IErrorManagerService").Endpoint.Address.Uri.ToString();
            return ErrorManagerService.Open(new ErrorManagerService(), address);
        }

        /// <summary>
        /// The calls are one-way, so they return before the service has stored the entry: this
        /// polls until at least count entries are there, or the time is up.
        /// </summary>
        private static T[] WaitFor<T>(Func<ErrorManagerServiceClient, T[]> query, int count)
        {
            var client = new ErrorManagerServiceClient("BasicHttpBinding_IErrorManagerService");
            // Past the 20-second deadline whatever was found is returned, so a short result fails
            // in the caller's assertion rather than here.
            var deadline = DateTime.Now.AddSeconds(20);
            T[] found;
            while ((found = query(client)).Length < count && DateTime.Now < deadline)
                Thread.Sleep(50);
            return found;
        }

        private static InfoMessage[] Messages(int count)
        {
            return WaitFor(c => c.GetMessages(0, true, DateTime.MinValue, DateTime.MaxValue, 0), count);
        }

        private static Error[] Errors(int count)
        {
            return WaitFor(c => c.GetErrors(0, true, DateTime.MinValue, DateTime.MaxValue, 0), count);
        }

        [Fact]
        public void ProgramReportsItsLifeAndEachTypedLine()
        {
            using (OpenService())
            {
                // The path is quoted so a base directory containing spaces stays one argument to
                // mono.
                var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Gallefen.exe") + "\"")
                {
                    UseShellExecute = false,
                    RedirectStandardInput = true
                };
                using (var program = Process.Start(start))
                {
                    // Information, warning and exception lines, then an empty one that must
                    // produce no entry; closing input ends the program's read loop.
                    program.StandardInput.Write("hello\nwarning disk low\nexception boom\n\n");
                    program.StandardInput.Close();
                    Assert.True(program.WaitForExit(60000));
                    Assert.Equal(0, program.ExitCode);
                }

                // Six messages in the order sent: the start pair, hello, the warning, and the stop
                // pair; the exception line is only among the errors.
                var messages = Messages(6);
                Assert.Equal(new[] { "Starting", "Started", "Information", "Warning", "Stopping", "Stopped" }, messages.Select(m => m.Type));
                Assert.Equal(new[] { "Gallefen", "Gallefen", "hello", "disk low", "Gallefen", "Gallefen" }, messages.Select(m => m.Message));
                var error = Assert.Single(Errors(1));
                Assert.Contains("Exception type : System.Exception", error.Message);
                Assert.Contains("Message : boom", error.Message);
                // Every entry, the error included, must carry entry id 6 and source id 0.
                Assert.All(messages.Select(m => new { m.EntryId, m.SourceId }).Concat(new[] { new { error.EntryId, error.SourceId } }),
                    sender => Assert.Equal(new { EntryId = 6, SourceId = 0 }, sender));
            }
        }

        [Fact]
        public void ExceptionReportHoldsEachInnerExceptionOutermostFirst()
        {
            using (OpenService())
            {
                EventManager.Instance.SetExeption(new Exception("outer", new InvalidOperationException("middle", new ArgumentException("inner"))));

                var text = Assert.Single(Errors(1)).Message;
                // One block per exception in the chain, so three blocks with these messages show
                // outer, middle and inner in that order.
                var blocks = text.Split(new[] { "---------------------InnerException-----------------" }, StringSplitOptions.None);
                Assert.Equal(3, blocks.Length);
                Assert.Contains("Message : outer", blocks[0]);
                Assert.Contains("Message : middle", blocks[1]);
                Assert.Contains("Message : inner", blocks[2]);
            }
        }

        [Fact]
        public void WithoutServiceEachCallReturnsAndWritesToTheEventLog()
        {
            var folder = Path.Combine(Path.GetTempPath(), "gallefen-evlog-" + Guid.NewGuid());
            // Mono reads this variable to keep event log entries as files under the given folder;
            // a fresh guid keeps runs apart.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + folder);
            try
            {
                var manager = EventManager.Instance;
                manager.StartingMessage("Gallefen");
                manager.StartedMessage("Gallefen");
                manager.SetInformation("hello");
                manager.SetWarning("disk low");
                manager.SetExeption(new Exception("boom"));
                manager.StoppingMessage("Gallefen");
                manager.StoppedMessage("Gallefen");

                var entries = Directory.GetFiles(Path.Combine(folder, "Gallefen"), "*.log");
                // Seven calls with no service listening, so each is expected to leave one event
                // log entry.
                Assert.Equal(7, entries.Length);
                Assert.All(entries, entry => Assert.Contains("Error from station VZFSE", File.ReadAllText(entry)));
            }
            finally
            {
                // Reset even when an assertion fails, so later tests use the default event log.
                Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", null);
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void AfterAnOutageTheNextCallReachesTheServiceAgain()
        {
            var manager = EventManager.Instance;
            manager.SetInformation("lost");
            // A client whose call failed can be left unusable (faulted); Mono's stays open after a
            // refused connection, so the test aborts it to leave it in that state.
            var client = (ICommunicationObject)typeof(EventManager)
                .GetField("m_WCFErrorManager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(manager);
            client.Abort();

            using (OpenService())
            {
                // This must reach the newly opened service despite the aborted client, and "lost",
                // sent while nothing was listening, must not be among the stored messages.
                manager.SetInformation("back");

                Assert.Equal(new[] { "back" }, Messages(1).Select(m => m.Message));
            }
        }
    }
}
