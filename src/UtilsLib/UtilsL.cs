using System;
using System.IO;

namespace UtilsLib {
    /// <summary>
    /// Settings from Config.ini in the program's folder, and the small string and file helpers
    /// that the Logger uses.
    /// </summary>
    public static class UtilsL {
        public enum ConfigIniType { LogDir, Log, LogDump, MaxLogKeep }

        /// <summary>
        /// Reads Config.ini afresh on every call, so a setting can change while the program runs.
        /// With name "" it returns the value itself; otherwise the path of name inside the folder
        /// that the value names, a relative folder taken from the program's folder. A missing file
        /// or key gives "".
        /// </summary>
        public static string ConfigIniValue(ConfigIniType type, string name) {
            var programDirectory = AppDomain.CurrentDomain.BaseDirectory;
            var iniFile = Path.Combine(programDirectory, "Config.ini");
            if (!File.Exists(iniFile)) return "";
            foreach (var line in File.ReadAllLines(iniFile)) {
                var equalSign = line.IndexOf('=');
                // Comment and [section] lines never hold a key that matches.
                if (equalSign < 0 || !string.Equals(line.Substring(0, equalSign).Trim(), type.ToString(), StringComparison.OrdinalIgnoreCase)) continue;
                var value = line.Substring(equalSign + 1).Trim();
                return name == "" ? value : Path.GetFullPath(Path.Combine(programDirectory, value, name));
            }
            return "";
        }

        /// <summary>
        /// The text between the first occurrence of first and the next occurrence of second after
        /// it; "" when either is not there.
        /// </summary>
        public static string GetStringBetweenTwoStrings(string text, string first, string second) {
            var start = text.IndexOf(first, StringComparison.Ordinal);
            if (start < 0) return "";
            start += first.Length;
            var end = text.IndexOf(second, start, StringComparison.Ordinal);
            return end < 0 ? "" : text.Substring(start, end - start);
        }

        public static void MyFileDelete(string fileName) {
            try {
                if (File.Exists(fileName)) File.Delete(fileName);
            }
            catch { // Do not return message
            }
        }

        /// <summary>
        /// Replaces until no oldValue is left, so "a    b" with "  " and " " gives "a b".
        /// </summary>
        public static string ReplaceAll(string text, string oldValue, string newValue) {
            while (text.Contains(oldValue)) text = text.Replace(oldValue, newValue);
            return text;
        }

        /// <summary>
        /// The clean-up run when the service starts and closes: deletes the log files older than
        /// MaxLogKeep days from both log folders. A missing or non-numeric MaxLogKeep deletes
        /// nothing. Status and notifier files are never touched.
        /// </summary>
        public static void DeleteOnStartAndOnClose() {
            try {
                var deleteDateTime = DateTime.Now.AddDays(-Convert.ToInt32(ConfigIniValue(ConfigIniType.MaxLogKeep, "")));
                foreach (var logDirectory in new[] { ConfigIniValue(ConfigIniType.Log, "Log"), ConfigIniValue(ConfigIniType.LogDir, "LogTransaction") }) {
                    if (!Directory.Exists(logDirectory)) continue;
                    foreach (var fileName in Directory.GetFiles(logDirectory, "EvtetecLog_*")) {
                        if (File.GetLastWriteTime(fileName) < deleteDateTime) File.Delete(fileName);
                    }
                }
            }
            catch { // Do not return message
            }
        }
    }
}
