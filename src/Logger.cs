/*
 * Writes Info, Warning and Error entries to a daily log file, but only while the LogDump config
 * value is "1". Each entry is first checked against the previous one and its <Pan> values are
 * masked. Next, unless the message holds </Request> or </RT>, a short summary built from its tags
 * is written to LastSuccess.dat or AttentionRequired.dat and, when popups are enabled, to the
 * notifier file. Before appending, CheckFileSize removes old logs at most once a day and rolls the
 * file over once it reaches the size limit.
 */
using System;
using System.IO;

namespace Logger {
    public class Logger {
        private const string PrefixLogFilename = "EvtetecLog_"; // Do not change it! CalculateLogSize uses it
        /// <summary>
        /// 5242880 bytes is 5 × 1024 × 1024; CheckFileSize renames the day's file once its length
        /// reaches this value.
        /// </summary>
        private const int MaxFileSize = 5242880; // Max a log file 5M; need more? Add accordingly to OneMonthFreeSpace 

        /// <summary>
        /// Holds the time pruning last finished; CheckFileSize compares it with now to run
        /// DeleteOldFile at most once per day.
        /// </summary>
        private DateTime _mLastArchivedDate;

        private readonly string _lastNotifierMsgFile = UtilsLib.UtilsL.ConfigIniValue(UtilsLib.UtilsL.ConfigIniType.LogDir, "LastNotifierMsg.txt");
        /// <summary>
        /// Read once when the instance is built, so creating or removing the marker file later does
        /// not change this instance.
        /// </summary>
        private readonly bool _showPopupMessages = !File.Exists(UtilsLib.UtilsL.ConfigIniValue(UtilsLib.UtilsL.ConfigIniType.LogDir, "NotShowPopupMessages.dat"));

        private readonly string _logWinServiceDirectory = UtilsLib.UtilsL.ConfigIniValue(UtilsLib.UtilsL.ConfigIniType.Log, "Log");
        /// <summary>
        /// The callFromEvtetecPaymentDll flag picks this directory instead of the service directory
        /// for the log and status files.
        /// </summary>
        private readonly string _logTransactionDirectory = UtilsLib.UtilsL.ConfigIniValue(UtilsLib.UtilsL.ConfigIniType.LogDir, "LogTransaction");

        /// <summary>
        /// Concatenation of message, level and module of the last entry, used by WriteEntry to spot
        /// an immediate repeat.
        /// </summary>
        private string _lastLog = "";

        public Logger() {
            // Back-dating by one day makes the ">= 1 day" test in CheckFileSize true on the first
            // write, so old logs are pruned right away.
            _mLastArchivedDate = DateTime.Now.AddDays(-1.0);
        }

        /// <summary>
        /// Error, Warning and Info differ only in the level string, which WriteEntry also uses for
        /// the success test, the popup title and the popup level.
        /// </summary>
        public void Error(string message, string module, bool callFromEvtetecPaymentDll = false) {
            WriteEntry(message, "Error", module, callFromEvtetecPaymentDll);
        }

        public void Warning(string message, string module, bool callFromEvtetecPaymentDll = false) {
            WriteEntry(message, "Warning", module, callFromEvtetecPaymentDll);
        }

        public void Info(string message, string module, bool callFromEvtetecPaymentDll = false) {
            WriteEntry(message, "Info", module, callFromEvtetecPaymentDll);
        }

        /// <summary>
        /// Gives prefix plus the tag's inner text, or "" when that text is empty or "0"; with
        /// useDictionaryHelp the text is swapped for DictionaryHelp's text, and an empty lookup
        /// also gives "". Example: "&lt;Amount&gt;1500&lt;/Amount&gt;" with prefix "; Amount: "
        /// gives "; Amount: 1500".
        /// </summary>
        private string GetTagInfo(string message, string tag, bool useDictionaryHelp, string prefix) {
            var returnTag = UtilsLib.UtilsL.GetStringBetweenTwoStrings(message, $"<{tag}>", $"</{tag}>");
            if (returnTag != "" && returnTag != "0") {
                if (useDictionaryHelp) returnTag = DictionaryHelp.GetHelp(tag, returnTag);
                if (returnTag != "") return prefix + returnTag;
            }
            return "";
        }

        /// <summary>
        /// Replaces all but the last four characters of each &lt;Pan&gt; value with asterisks, so
        /// "4580123456781234" becomes twelve asterisks then "1234"; values of four characters or
        /// fewer stay as they are, and an open tag with no close tag ends the scan.
        /// </summary>
        private static string MaskPan(string message) {
            const string openTag = "<Pan>";
            const string closeTag = "</Pan>";
            if (string.IsNullOrEmpty(message)) return message;
            var start = message.IndexOf(openTag, StringComparison.Ordinal);
            while (start >= 0) {
                var valueStart = start + openTag.Length;
                var end = message.IndexOf(closeTag, valueStart, StringComparison.Ordinal);
                if (end < 0) break;
                var pan = message.Substring(valueStart, end - valueStart);
                var masked = pan.Length > 4 ? new string('*', pan.Length - 4) + pan.Substring(pan.Length - 4) : pan;
                message = message.Substring(0, valueStart) + masked + message.Substring(end);
                // The string was rebuilt, so the next search starts after the closing tag of the
                // value just masked, using the rebuilt positions.
                start = message.IndexOf(openTag, valueStart + masked.Length + closeTag.Length, StringComparison.Ordinal);
            }
            return message;
        }

        private void WriteEntry(string message, string infoWarningError, string module, bool callFromEvtetecPaymentDll) {
            // An exact repeat of the previous entry is not written again; the notifier message
            // file is deleted instead.
            if (message + infoWarningError + module == _lastLog) {
                UtilsLib.UtilsL.MyFileDelete(_lastNotifierMsgFile);
            } else {
                _lastLog = message + infoWarningError + module;
                // WriteLock is static, so every Logger instance in the process writes one at a time.
                // Instances can share the daily files and status files.
                lock (WriteLock) {
                    // Unless LogDump is "1", nothing below runs: no status files, no popup and no
                    // log line, only _lastLog is updated.
                    if (UtilsLib.UtilsL.ConfigIniValue(UtilsLib.UtilsL.ConfigIniType.LogDump, "") == "1") // For debug
                    {
                        // Masking comes first, so the summary, status files, popup and log file
                        // all see the masked PAN.
                        message = MaskPan(message);
                        var logDirectory = callFromEvtetecPaymentDll ? _logTransactionDirectory : _logWinServiceDirectory;
                        if (!Directory.Exists(logDirectory)) Directory.CreateDirectory(logDirectory);
                        string fileName;

                        // action of response
                        if (infoWarningError == "Info" && message.Contains("; Machine Name: ")) { 
                            // These status files are always cleared in the service log directory,
                            // even when this entry is routed to the transaction directory.
                            fileName = Path.Combine(_logWinServiceDirectory, $"LastSuccess.dat");
                            UtilsLib.UtilsL.MyFileDelete(fileName);
                            fileName = Path.Combine(_logWinServiceDirectory, $"AttentionRequired.dat");
                            UtilsLib.UtilsL.MyFileDelete(fileName);
                            UtilsLib.UtilsL.MyFileDelete(_lastNotifierMsgFile);
                        }
                        var toLogWithHelp = "";
                        // Messages with </Request> or </RT> skip the summary, status files and
                        // popup and are only appended to the log.
                        if (!(message.Contains("</Request>") || message.Contains("</RT>"))) { // Compress the messages
                            var toLog = "";
                            // Takes the text after <Command> up to the next "</"; when found, its
                            // dictionary text (or the raw value) starts the summary and the tags
                            // below are appended in this fixed order.
                            var item = UtilsLib.UtilsL.GetStringBetweenTwoStrings(message, "<Command>", "</"); // run, close
                            if (item != "") {
                                toLogWithHelp = DictionaryHelp.GetHelp("Command", item);
                                if (toLogWithHelp == "") toLogWithHelp = item;    // For debug
                                toLog = toLogWithHelp;   // We are in run or close
                                toLog += GetTagInfo(message, "ParameterJ", true, ", ");
                                toLog += GetTagInfo(message, "TerminalId", false, "; TerminalI ID: ");
                                toLog += GetTagInfo(message, "TermNo", true, ", ");
                                toLog += GetTagInfo(message, "Amount", false, "; Amount: ");
                                toLog += GetTagInfo(message, "Pan", false, "; PAN: ");
                                toLog += GetTagInfo(message, "PanEntryMode", true, ", ");
                                toLog += GetTagInfo(message, "Solek", true, "; ");
                                toLog += GetTagInfo(message, "TranType", true, ", ");
                                toLog += GetTagInfo(message, "SlipLang", true, "; ");
                                toLog += GetTagInfo(message, "TelNoCom", false, "; Acquirer Phone: ");
                                toLog += GetTagInfo(message, "SerialNumber", false, "; Serial Number: ");
                                toLog += GetTagInfo(message, "SmartRetailVersion", false, "; Software version of SmartRetail App.: ");
                                toLog += GetTagInfo(message, "AshraitEMVVersion", false, "; Software version of Ashrait EMV: ");
                                toLog += GetTagInfo(message, "SDKVersion", false, "; SDK Version: ");
                                toLog += GetTagInfo(message, "EvtetecAddress", false, "; Evtetec Address: "); // For debug
                                toLog += GetTagInfo(message, "LogServerAddress", false, "; Log Server Address: "); // For debug
                                toLog += GetTagInfo(message, "TranStepsAddress", false, "; TranStepsAddress: "); // For debug
                                toLog += GetTagInfo(message, "TransStepsAddress", false, "; TranStepsAddress: "); // For debug
                                toLog += GetTagInfo(message, "CardEntryTimeout", false, "; Card Entry Timeout: "); // For debug
                                toLog += GetTagInfo(message, "PinEntryTimeout", false, ", PIN Entry Timeout: "); // For debug
                                toLog += GetTagInfo(message, "EnableTranSteps", true, "; "); // For debug
                                toLog += GetTagInfo(message, "EnableTransSteps", true, "; "); // For debug
                                toLog += GetTagInfo(message, "File-Open-Date", false, "; File open date: ");
                                toLog += GetTagInfo(message, "File-Number", false, "; File Number: ");
                                toLog += GetTagInfo(message, "All-Debit-Num-Recs", false, "; Debit records number: ");
                                toLog += GetTagInfo(message, "All-Debit-Sums", false, "; Debit Sum: ");
                                toLog += GetTagInfo(message, "All-Credit-Sums", false, "; Credit Sum: ");
                                toLog += GetTagInfo(message, "FileNo", false, "; File No.: ");
                                toLog += GetTagInfo(message, "TotalNumberOfRecords", false, "; Total Number of Records: ");
                                toLog += GetTagInfo(message, "RecordFrom", false, "; From Record: ");
                                toLog += GetTagInfo(message, "RecordTo", false, "; To Record: ");
                                toLog += GetTagInfo(message, "SubCommand", true, "; Sub.Command: ");
                                toLog += GetTagInfo(message, "SoftwareVersion", true, "; Software Version: ");
                                toLog += GetTagInfo(message, "SDK", true, "; SDK: ");
                                toLog += GetTagInfo(message, "Model", true, "; Model: ");
                            }
                            // And now we are looking for the Failures only
                            if (infoWarningError.Contains("Info") && (message.Contains("<ResultCode>0</ResultCode>") || message.Contains("Start"))) {
                                // Only Info entries with ResultCode 0 or containing "Start"
                                // (case-sensitive) count as success; every other entry goes to
                                // AttentionRequired.dat.
                                fileName = Path.Combine(logDirectory, $"LastSuccess.dat");
                            } else {
                                // With a ResultCode the summary gains result and status parts
                                // after "•"; without one it is cut to the text before the first
                                // CR, LF, '.', ';', '!', '•' or '>', so "Port not found. Retry"
                                // becomes "Port not found".
                                if (message.Contains("</ResultCode")) {
                                    toLog += GetTagInfo(message, "ResultCode", true, "•");
                                    toLog += GetTagInfo(message, "AshStatus", true, "•Ashrait Status: ");
                                    toLog += GetTagInfo(message, "Status", true, "•Status: ");
                                } else {
                                    toLog = message.Replace("\r", "\n").Replace(".", "\n").Replace(";", "\n").Replace("!", "\n").Replace("•", "\n").Replace(">", "\n");
                                    toLog = toLog.Split('\n')[0];
                                }
                                fileName = Path.Combine(logDirectory, $"AttentionRequired.dat");
                            }
                            // Status file and popup are written only for a summary longer than 20
                            // characters; the status file gets the time plus the command text when
                            // a command was found, else the whole summary.
                            if (toLog.Length > 20) {
                                var toLogTinyMsg = toLogWithHelp != "" ? toLogWithHelp : toLog;
                                File.WriteAllText(fileName, DateTime.Now.ToString("HH:mm:ss") + " " + toLogTinyMsg);

                                if (_showPopupMessages && !message.Contains("</EMV_Output>")) { // Ignore the Hypercom EMV card reader
                                    toLog = toLog.Replace("\r\n", "•").Replace("\n", "•").Replace("\"", "'");
                                    int level;          // 1 - info, 2-caution, 3-block
                                    var popupTitle = infoWarningError;
                                    // Level 2 for any Error, a summary containing "Stop" or an
                                    // AttentionRequired entry; otherwise 3 when the summary is
                                    // over 44 characters, else 1.
                                    if (infoWarningError == "Error" || toLog.Contains("Stop") || fileName == Path.Combine(logDirectory, $"AttentionRequired.dat")) level = 2;
                                    else level = toLog.Length > 44 ? 3 : 1;
                                    if (toLogWithHelp != "") {
                                        popupTitle = toLogWithHelp;
                                        // The command text becomes the popup title and is removed
                                        // from the body together with a following ", " or "; ".
                                        toLog = toLog.Replace(toLogWithHelp + ", ", "").Replace($"{toLogWithHelp}; ", "").Replace(toLogWithHelp, "");
                                    }
                                    toLog = toLog.Replace("\"", "'");
                                    // The notifier file holds one line of three double-quoted
                                    // fields, level, title and body, for example "1" "Info" "...";
                                    // double quotes in the body were turned into single quotes so
                                    // they cannot end a field.
                                    toLog = $"\"{level}\" \"{popupTitle}\" \"{toLog}\"";
                                    File.WriteAllText(_lastNotifierMsgFile, toLog);
                                }
                            }
                        }
                        if (!Directory.Exists(logDirectory)) Directory.CreateDirectory(logDirectory);
                        // There is one file per day, named from the prefix and yyMMdd, for example
                        // EvtetecLog_240315.log.
                        var fullFileName = Path.Combine(logDirectory, PrefixLogFilename + DateTime.Now.ToString("yyMMdd") + ".log");
                        // Runs before the file is opened, so a full file is renamed away and this
                        // entry starts a new file under the same name.
                        CheckFileSize(logDirectory, fullFileName);
                        lock (this) {
                            // FileMode.Append creates the day's file when it is missing and
                            // otherwise writes after its end.
                            using (var writer = new StreamWriter(new FileStream(fullFileName, FileMode.Append, FileAccess.Write))) {
                                var lines = message.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
                                // Index of the first non-empty line, which alone gets time, level
                                // and module; for "\nA\nB" it is 1, and -1 when every line is
                                // empty, so nothing is written.
                                var firstLine = Array.FindIndex(lines, line => !string.IsNullOrEmpty(line));
                                for (var index = 0; index < lines.Length; index++) {
                                    // Empty lines are skipped.
                                    if (string.IsNullOrEmpty(lines[index])) continue;
                                    if (index == firstLine) // First line with time date
                                    {
                                        var callerInfo = string.IsNullOrEmpty(module) ? "" : $"\t{module}";
                                         // Layout is time, tab, level, an optional tab and module,
                                         // tab, then the text.
                                         writer.WriteLine("{0}\t{1}{2}\t{3}", DateTime.Now.ToString("HH:mm:ss"), infoWarningError, callerInfo, lines[index]);
                                    } else writer.WriteLine("\t\t\t\t\t\t\t\t\t" + lines[index]);
                                }
                                // Any message containing "close" in any letter case is followed by
                                // an empty line as a separator; WriteLine of a newline writes two
                                // line breaks.
                                if (message.ToLower().Contains("close")) writer.WriteLine(Environment.NewLine);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When the day's file exists, prunes at most once per day and rolls the file over at
        /// MaxFileSize, swallowing any exception so the entry is still written; when it does not
        /// exist yet, UtilsL.DeleteOnStartAndOnClose is called instead.
        /// </summary>
        private void CheckFileSize(string logDirectory, string fileName) {
            if (File.Exists(fileName)) {
                try {
                    if ((DateTime.Now - _mLastArchivedDate).TotalDays >= 1) DeleteOldFile(logDirectory);
                    var fileInfo = new FileInfo(fileName);
                    // The full file is renamed to the first free serial name, for example
                    // EvtetecLog_240315_1.log.
                    if (fileInfo.Length >= MaxFileSize) File.Move(fileName, GetNextAvailableFilename(fileName, 0));
                }
                catch { // Do not return message
                }
            } else UtilsLib.UtilsL.DeleteOnStartAndOnClose();
        }

        /// <summary>
        /// Deletes files in the directory whose names start with the prefix and whose last write is
        /// older than MaxLogKeep days; with 30, a file last written 31 days ago goes. The date is
        /// updated only after the loop completes, so a failure such as a non-numeric setting means
        /// another try on the next write.
        /// </summary>
        private void DeleteOldFile(string logDirectory) {
            try {
                var logDirectoryFiles = Directory.GetFiles(logDirectory);
                var numOfDaysToKeep = Convert.ToInt32(UtilsLib.UtilsL.ConfigIniValue(UtilsLib.UtilsL.ConfigIniType.MaxLogKeep, ""));
                foreach (var fileName in logDirectoryFiles) {
                    var fileInfo = new FileInfo(fileName);
                    var fileDateTime = fileInfo.LastWriteTime;
                    var deleteDateTime = DateTime.Now.AddDays(numOfDaysToKeep * -1);
                    if (fileInfo.Name.StartsWith(PrefixLogFilename) && fileDateTime < deleteDateTime) fileInfo.Delete();
                }
                _mLastArchivedDate = DateTime.Now;
            }
            catch { // Do not return message
            }
        }

        /// <summary>
        /// The next free name is the original name with the next free serial, in the same folder. If
        /// EvtetecLog_240315.log and EvtetecLog_240315_1.log both exist, the result is
        /// EvtetecLog_240315_2.log.
        /// </summary>
        private string GetNextAvailableFilename(string filename, int number) {          // Create file with name like that but with serial no.
            // A free name is returned unchanged; otherwise the serial is raised by one per call
            // until a free name is found.
            if (!File.Exists(filename)) return filename;
            number++;
            var folder = Path.GetDirectoryName(filename);
            var fileWithoutExtension = Path.GetFileNameWithoutExtension(filename);
            var extension = Path.GetExtension(filename);
            var nextFilename = Path.Combine(folder, $"{fileWithoutExtension}_{number}{extension}");
            // Each recursive call passes the original name again, so serials are tried in the
            // order 1, 2, 3 against the same base name.
            return File.Exists(nextFilename) ? GetNextAvailableFilename(filename, number) : nextFilename;
        }

        private static readonly object WriteLock = new object();
    }
}
