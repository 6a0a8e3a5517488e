/*
 * Runs the iscsiWatchdog service in process through a subclass that exposes OnStart, OnStop and
 * its timer. A TcpListener stands in for a target on port 3260, and an environment variable names
 * a temp file where service state reports are written. The tests read that file and the newest log
 * to check the state sequence and log lines. LoggerTests checks that an oversized line starts a
 * new timestamped file and that old files are pruned to five.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace iscsiWatchdog.Tests
{
    /// <summary>
    /// The service, with its Service Control Manager calls opened to the test.
    /// </summary>
    internal class Watchdog : iscsiWatchdog
    {
        public void Start() => OnStart(new string[0]);

        public void StopService() => OnStop();

        public bool TimerRunning => m_watchTimer.Enabled;
    }

    /// <summary>
    /// This class shares a collection with LoggerTests, so tests using the port or the shared log
    /// folder never run in parallel.
    /// </summary>
    [Collection("log and port 3260")]
    public class WatchdogTests : IDisposable
    {
        private readonly TcpListener target = new TcpListener(IPAddress.Loopback, 3260);
        private readonly string statusFile = Path.GetTempFileName();

        /// <summary>
        /// xUnit builds a new instance for each test, so the listener is open before every Start
        /// and closed afterwards. That is why detection is expected after 0 iterations.
        /// </summary>
        public WatchdogTests()
        {
            target.Start();
            Environment.SetEnvironmentVariable("ADVAPI32_STUB_LOG", statusFile);
        }

        public void Dispose()
        {
            target.Stop();
            File.Delete(statusFile);
        }

        internal static string CurrentLog() => LogFiles.Last();

        /// <summary>
        /// All names share the folder and begin with a yyyy-MM-dd_HH-mm-ss stamp, so ordering by
        /// path is chronological and Last is the newest file.
        /// </summary>
        internal static string[] LogFiles => Directory.GetFiles(LoggerTests.LogFolder, "*_iscsiWatchdog_Service.log").OrderBy(f => f).ToArray();

        /// <summary>
        /// Each line's second space-separated field is taken as the state name; a line without a
        /// space would throw IndexOutOfRangeException.
        /// </summary>
        private string[] States() => File.ReadAllLines(statusFile).Select(l => l.Split(' ')[1]).ToArray();

        [Fact]
        public void StartFindsTheTargetAndReportsRunning()
        {
            using (var service = new Watchdog())
            {
                service.Start();
                try
                {
                    Assert.Equal(new[] { "SERVICE_START_PENDING", "SERVICE_RUNNING" }, States());
                    Assert.True(service.TimerRunning);
                    var log = File.ReadAllText(CurrentLog());
                    Assert.Contains("[Info];Binding on Port 3260 detected after 0 iterations.", log);
                    Assert.Contains("[Info];Watchdog timer has been started.", log);
                }
                finally
                {
                    service.StopService();
                }
            }
        }

        [Fact]
        public void StopEndsTheTimerAndReportsStopped()
        {
            using (var service = new Watchdog())
            {
                service.Start();
                service.StopService();

                Assert.False(service.TimerRunning);
                Assert.Equal(new[] { "SERVICE_START_PENDING", "SERVICE_RUNNING", "SERVICE_STOP_PENDING", "SERVICE_STOPPED" }, States());
                Assert.EndsWith("[Info];In OnStop.", File.ReadAllLines(CurrentLog()).Last());
            }
        }
    }

    [Collection("log and port 3260")]
    public class LoggerTests
    {
        internal static readonly string LogFolder = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Ixdalin", "DivarIP", "log");

        [Fact]
        public void LongLinesStartANewFileAndFiveFilesStay()
        {
            Logger.log(Logger.LogType.Info, "before the long line");
            var first = WatchdogTests.CurrentLog();
            Assert.Matches(@"/\d{4}-\d\d-\d\d_\d\d-\d\d-\d\d_iscsiWatchdog_Service\.log$", first);
            var old = Enumerable.Range(1, 5).Select(day => Path.Combine(LogFolder, $"2000-01-0{day}_00-00-00_iscsiWatchdog_Service.log")).ToArray();
            foreach (var file in old)
            {
                File.WriteAllText(file, "old");
            }

            // Waiting over a second makes the next file's second-resolution stamp differ from the
            // first file's.
            Thread.Sleep(1100);
            var console = Console.Out;
            // Console output is silenced for the 5 MiB write and restored in finally, even if
            // logging throws.
            Console.SetOut(TextWriter.Null);
            try
            {
                Logger.log(Logger.LogType.Warning, new string('x', 5 * 1024 * 1024));
            }
            finally
            {
                Console.SetOut(console);
            }

            var second = WatchdogTests.CurrentLog();
            Assert.NotEqual(first, second);
            Assert.Contains("[Info];before the long line", File.ReadAllText(first));
            Assert.Contains("[Warning];xxx", File.ReadAllText(second));
            // The first file, five files dated 2000 and the new file make at least seven. Keeping
            // at most five leaves no room for the two names that sort first, 2000-01-01 and
            // 2000-01-02.
            Assert.True(WatchdogTests.LogFiles.Length <= 5);
            Assert.False(File.Exists(old[0]) || File.Exists(old[1]));
            foreach (var file in old)
            {
                File.Delete(file);
            }
        }
    }
}
