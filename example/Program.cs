using System;
using UtilsLib;

namespace Example {
    /// <summary>
    /// Logs one entry the way the payment service does, then prints the folder it went to:
    /// dotnet run --project example -- &lt;Info|Warning|Error&gt; &lt;module&gt; &lt;message&gt; [dll]
    /// </summary>
    public static class Program {
        public static int Main(string[] args) {
            if (args.Length < 3) {
                Console.Error.WriteLine("usage: dotnet run --project example -- <Info|Warning|Error> <module> <message> [dll]");
                return 1;
            }
            var callFromEvtetecPaymentDll = args.Length > 3 && args[3] == "dll";
            var logger = new Logger.Logger();
            switch (args[0]) {
                case "Info": logger.Info(args[2], args[1], callFromEvtetecPaymentDll); break;
                case "Warning": logger.Warning(args[2], args[1], callFromEvtetecPaymentDll); break;
                case "Error": logger.Error(args[2], args[1], callFromEvtetecPaymentDll); break;
                default:
                    Console.Error.WriteLine("the level is Info, Warning or Error");
                    return 1;
            }
            Console.WriteLine(callFromEvtetecPaymentDll ? UtilsL.ConfigIniValue(UtilsL.ConfigIniType.LogDir, "LogTransaction") : UtilsL.ConfigIniValue(UtilsL.ConfigIniType.Log, "Log"));
            return 0;
        }
    }
}
