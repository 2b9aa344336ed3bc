/*
 * Drives Logger through a Config.ini written beside the test binaries, with Log and LogDir both
 * pointing at a temporary root that is unique to each test instance. Each test then inspects what
 * lands under that root: the daily log files, the status .dat files, the LastNotifierMsg.txt popup
 * file, rotated files and the cleanup of old logs. Dispose removes the root. Parallel runs are
 * switched off because every test rewrites the same Config.ini.
 */
using System;
using System.IO;
using Xunit;

// Every test writes the one Config.ini beside the test binaries.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Logger.Tests {
    public class LoggerTests : IDisposable {
        /// <summary>
        /// A failed payment: Command 001, ParameterJ 4, Amount 1000, ResultCode 10001. The tests
        /// expect it to raise a level "2" popup and an AttentionRequired.dat entry.
        /// </summary>
        private const string FailedPayment = "<Response><Command>001</Command><ParameterJ>4</ParameterJ><Amount>1000</Amount><ResultCode>10001</ResultCode></Response>";
        /// <summary>
        /// Regex for the HH:mm:ss time that starts each entry and each status file.
        /// </summary>
        private const string Time = @"\d\d:\d\d:\d\d";

        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets a fresh, empty root.
        /// </summary>
        private readonly string _root = Path.Combine(Path.GetTempPath(), "LoggerTests_" + Guid.NewGuid().ToString("N"));

        public LoggerTests() {
            // LogDump=1 turns writing on, and MaxLogKeep=30 lets the cleanup delete logs older
            // than 30 days.
            WriteConfig("LogDump=1\nMaxLogKeep=30\n");
        }

        public void Dispose() {
            if (Directory.Exists(_root)) Directory.Delete(_root, true);
        }

        private void WriteConfig(string settings) {
            // The values are absolute paths, so Path.Combine in ConfigIniValue ignores the program
            // folder and yields _root/Log and _root/LogTransaction.
            File.WriteAllText(Path.Combine(AppContext.BaseDirectory, "Config.ini"), $"Log={_root}\nLogDir={_root}\n{settings}");
        }

        private string InRoot(string folder, string name) => Path.Combine(_root, folder, name);

        private string TodaysLog(string folder) => InRoot(folder, "EvtetecLog_" + DateTime.Now.ToString("yyMMdd") + ".log");

        /// <summary>
        /// The popup file sits in the root itself, one level above the Log folder.
        /// </summary>
        private string NotifierFile => InRoot("", "LastNotifierMsg.txt");

        /// <summary>
        /// Backdating a file by 40 days puts it past the 30-day MaxLogKeep.
        /// </summary>
        private string OldFile(string folder, string name) {
            Directory.CreateDirectory(Path.Combine(_root, folder));
            File.WriteAllText(InRoot(folder, name), "old");
            File.SetLastWriteTime(InRoot(folder, name), DateTime.Now.AddDays(-40));
            return InRoot(folder, name);
        }

        [Fact]
        public void LogsEachLevelIntoTheDailyFile() {
            var logger = new Logger();
            logger.Info("Service started", "Main");
            logger.Warning("Pinpad slow\r\nsecond try", "Main");
            logger.Error("Port close failed", "Main");
            // Each entry is time, level, module and message, separated by tabs. A CRLF in the
            // message becomes LF, and the continuation line is indented by nine tabs. The file
            // ends with two blank lines after the Error entry.
            Assert.Matches($"^{Time}\tInfo\tMain\tService started\n{Time}\tWarning\tMain\tPinpad slow\n\t{{9}}second try\n{Time}\tError\tMain\tPort close failed\n\n\n$", File.ReadAllText(TodaysLog("Log")));
        }

        [Fact]
        public void PaymentDllEntryGoesToLogTransaction() {
            new Logger().Info("Transaction sent", "Dll", true);
            Assert.True(File.Exists(TodaysLog("LogTransaction")));
            // An entry from the payment DLL goes only to LogTransaction, and the Log folder is not
            // even created.
            Assert.False(Directory.Exists(Path.Combine(_root, "Log")));
        }

        [Fact]
        public void ResponsesWriteTheStatusFiles() {
            var logger = new Logger();
            logger.Error(FailedPayment, "Pay");
            // The status file holds only the time and the summary "Performing Transaction". A
            // failure writes AttentionRequired.dat, and ResultCode 0 writes LastSuccess.dat.
            Assert.Matches($"^{Time} Performing Transaction$", File.ReadAllText(InRoot("Log", "AttentionRequired.dat")));
            logger.Info("<Response><Command>001</Command><ResultCode>0</ResultCode></Response>", "Pay");
            Assert.Matches($"^{Time} Performing Transaction$", File.ReadAllText(InRoot("Log", "LastSuccess.dat")));
        }

        [Fact]
        public void FailureWritesThePopupAndTheLogKeepsItsLevel() {
            new Logger().Error(FailedPayment, "Pay");
            // The popup file holds three quoted fields: level, title and details. Here the details
            // are the transaction summary and the result note, joined by a bullet.
            Assert.Equal("\"2\" \"Performing Transaction\" \"Regular transaction; Amount: 1000•Amount too big.\"", File.ReadAllText(NotifierFile));
            Assert.Matches($"^{Time}\tError\tPay\t<Response>", File.ReadAllText(TodaysLog("Log")));
        }

        [Fact]
        public void CardNumbersAreMaskedEverywhere() {
            new Logger().Error("<Response><Command>001</Command><Pan>1234567890123456</Pan><ResultCode>10001</ResultCode></Response>", "Pay");
            // The Pan keeps only its last four digits, behind twelve asterisks, both in the log
            // and in the popup.
            Assert.Contains("<Pan>************3456</Pan>", File.ReadAllText(TodaysLog("Log")));
            Assert.Equal("\"2\" \"Performing Transaction\" \"PAN: ************3456•Amount too big.\"", File.ReadAllText(NotifierFile));
            // No file anywhere under the root may hold the full card number.
            foreach (var file in Directory.GetFiles(_root, "*", SearchOption.AllDirectories)) Assert.DoesNotContain("1234567890123456", File.ReadAllText(file));
        }

        [Fact]
        public void ShortAndUnclosedPansStayAsTheyAre() {
            new Logger().Info("<Pan>1234</Pan><Pan>9876543210987654</Pan><Pan>5555666677778888", "Pay");
            // A four-digit Pan and an unclosed Pan are kept as written.
            Assert.EndsWith("\t<Pan>1234</Pan><Pan>************7654</Pan><Pan>5555666677778888\n", File.ReadAllText(TodaysLog("Log")));
        }

        [Fact]
        public void FullFileIsRotatedAndOldLogsAreDeleted() {
            var daily = TodaysLog("Log");
            var stem = Path.Combine(_root, "Log", Path.GetFileNameWithoutExtension(daily));
            Directory.CreateDirectory(Path.Combine(_root, "Log"));
            // The daily file starts out at 5242880 bytes and _1 already exists, so the next write
            // is expected to move the full file to _2 and start a new daily file.
            using (var full = File.Create(daily)) full.SetLength(5242880);
            File.WriteAllText(stem + "_1.log", "rotated before");
            var oldLog = OldFile("Log", "EvtetecLog_200101.log");
            var otherFile = OldFile("Log", "Other.txt");
            new Logger().Info("After rotation", "Main");
            Assert.Equal(5242880, new FileInfo(stem + "_2.log").Length);
            Assert.Equal("rotated before", File.ReadAllText(stem + "_1.log"));
            Assert.Matches($"^{Time}\tInfo\tMain\tAfter rotation\n$", File.ReadAllText(daily));
            Assert.False(File.Exists(oldLog));
            // Other.txt is old but does not match EvtetecLog_*, so it survives the cleanup.
            Assert.True(File.Exists(otherFile));
        }

        [Fact]
        public void OldLogCleanupRunsOnceADay() {
            var logger = new Logger();
            logger.Info("first", "Main");
            logger.Info("second", "Main");
            var oldLog = OldFile("Log", "EvtetecLog_200101.log");
            logger.Info("third", "Main");
            // This Logger has already written today, so the third write runs no cleanup; the new
            // Logger's first write does.
            Assert.True(File.Exists(oldLog));
            new Logger().Info("fourth", "Main");
            Assert.False(File.Exists(oldLog));
        }

        [Fact]
        public void MissingMaxLogKeepDeletesNothing() {
            WriteConfig("LogDump=1\n");
            var oldLog = OldFile("Log", "EvtetecLog_200101.log");
            var logger = new Logger();
            logger.Info("first", "Main");
            logger.Info("second", "Main");
            // Without MaxLogKeep no cutoff can be computed, so even the 40-day-old log stays.
            Assert.True(File.Exists(oldLog));
        }

        [Fact]
        public void NewDaysFileCleansBothLogFoldersAndKeepsStatusFiles() {
            var oldServiceLog = OldFile("Log", "EvtetecLog_200101.log");
            var oldDllLog = OldFile("LogTransaction", "EvtetecLog_200101.log");
            var status = OldFile("Log", "LastSuccess.dat");
            new Logger().Info("Service started", "Main");
            Assert.False(File.Exists(oldServiceLog));
            Assert.False(File.Exists(oldDllLog));
            // LastSuccess.dat is as old as the logs but is not an EvtetecLog_ file.
            Assert.True(File.Exists(status));
        }

        [Fact]
        public void NothingIsWrittenUnlessLogDumpIsOne() {
            WriteConfig("LogDump=0\nMaxLogKeep=30\n");
            new Logger().Error(FailedPayment, "Pay");
            // With LogDump=0 not even the root folder is created.
            Assert.False(Directory.Exists(_root));
        }

        [Fact]
        public void RepeatIsNotWrittenAndRemovesThePendingPopup() {
            var logger = new Logger();
            logger.Error(FailedPayment, "Pay");
            Assert.True(File.Exists(NotifierFile));
            logger.Error(FailedPayment, "Pay");
            // The same message logged again by the same Logger is not written a second time, and
            // it deletes the popup that is still pending.
            Assert.False(File.Exists(NotifierFile));
            Assert.Single(File.ReadAllLines(TodaysLog("Log")));
        }

        [Fact]
        public void FirstNonEmptyLineCarriesTheHeader() {
            new Logger().Error("\nPinpad error\nsecond line", "Pinpad");
            // The leading empty line is dropped, so the header goes on the first line that has
            // text.
            Assert.Matches($"^{Time}\tError\tPinpad\tPinpad error\n\t{{9}}second line\n$", File.ReadAllText(TodaysLog("Log")));
        }

        [Fact]
        public void PopupLevelFollowsTheSummaryAndCanBeSwitchedOff() {
            var logger = new Logger();
            logger.Info("<Response><Command>001</Command><ResultCode>0</ResultCode></Response>", "Pay");
            Assert.Equal("\"1\" \"Performing Transaction\" \"\"", File.ReadAllText(NotifierFile));
            logger.Info("<Response><Command>001</Command><ParameterJ>4</ParameterJ><TranType>01</TranType><ResultCode>0</ResultCode></Response>", "Pay");
            Assert.Equal("\"3\" \"Performing Transaction\" \"Regular transaction, Debit (Regular)\"", File.ReadAllText(NotifierFile));
            File.Delete(NotifierFile);
            logger.Error("<EMV_Output><Command>001</Command><ResultCode>10001</ResultCode></EMV_Output>", "Pay");
            // An EMV_Output message raises no popup, even though it has a failing ResultCode.
            Assert.False(File.Exists(NotifierFile));
            File.WriteAllText(InRoot("", "NotShowPopupMessages.dat"), "");
            // NotShowPopupMessages.dat in the root switches popups off, also for a new Logger.
            new Logger().Error(FailedPayment, "Pay");
            Assert.False(File.Exists(NotifierFile));
        }

        [Fact]
        public void ShortSummariesAndFullRequestsWriteNoStatusFile() {
            var logger = new Logger();
            logger.Info("<Response><Command>003</Command><ResultCode>0</ResultCode></Response>", "Pay");
            logger.Error("<Request><Command>001</Command><ResultCode>10001</ResultCode></Request>", "Pay");
            logger.Error("<RT><Command>001</Command><ResultCode>10001</ResultCode></RT>", "Pay");
            // A Command 003 response, a Request and an RT root write no status file, so the daily
            // log is the only file in Log.
            Assert.Equal(new[] { TodaysLog("Log") }, Directory.GetFiles(Path.Combine(_root, "Log")));
            Assert.False(File.Exists(NotifierFile));
        }

        [Fact]
        public void MachineNameClearsTheStatusAndPopupFiles() {
            var files = new[] { OldFile("Log", "LastSuccess.dat"), OldFile("Log", "AttentionRequired.dat"), OldFile("", "LastNotifierMsg.txt") };
            // A message with "Machine Name:" deletes both status files and the pending popup.
            new Logger().Info("Connected; Machine Name: POS1", "Main");
            foreach (var file in files) Assert.False(File.Exists(file));
        }

        [Fact]
        public void MessageWithoutResultCodeIsSummedUpByItsFirstPhrase() {
            // Without a ResultCode, the summary and the popup details are the text before the
            // first "!", and the popup title is "Error".
            new Logger().Error("Pinpad not answering on COM3! Retry later.", "Pinpad");
            Assert.Matches($"^{Time} Pinpad not answering on COM3$", File.ReadAllText(InRoot("Log", "AttentionRequired.dat")));
            Assert.Equal("\"2\" \"Error\" \"Pinpad not answering on COM3\"", File.ReadAllText(NotifierFile));
        }
    }
}
