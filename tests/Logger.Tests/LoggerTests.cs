using System;
using System.IO;
using Xunit;

namespace Logger.Tests {
    public class LoggerTests : IDisposable {
        private readonly string _root = Path.Combine(Path.GetTempPath(), "LoggerTests_" + Guid.NewGuid().ToString("N"));

        public LoggerTests() {
            File.WriteAllText(Path.Combine(AppContext.BaseDirectory, "Config.ini"), $"Log={_root}\nLogDir={_root}\nLogDump=1\nMaxLogKeep=30\n");
        }

        public void Dispose() {
            if (Directory.Exists(_root)) Directory.Delete(_root, true);
        }

        private string TodaysLog(string folder) => Path.Combine(_root, folder, "EvtetecLog_" + DateTime.Now.ToString("yyMMdd") + ".log");

        [Fact]
        public void LogsAnEntryIntoTheDailyFile() {
            new Logger().Info("Service started", "Main");
            Assert.Matches(@"^\d\d:\d\d:\d\d\tInfo\tMain\tService started\n$", File.ReadAllText(TodaysLog("Log")));
        }
    }
}
