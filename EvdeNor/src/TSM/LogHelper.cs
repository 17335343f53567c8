using System;
using System.Globalization;
using log4net;

namespace TSM
{
    /// <summary>
    /// Entry and exit tracing as WFWealthConfigurationViewController calls it: the log data is the
    /// format and its arguments, written to the TSM logger at debug or warning level.
    /// </summary>
    public static class LogHelper
    {
        private static readonly ILog s_Logger = LogManager.GetLogger("TSM");

        public static ILog GetLogger()
        {
            return s_Logger;
        }

        public static void LogDebug(object[] logData)
        {
            if (logData == null || logData.Length == 0) return;
            s_Logger.DebugFormat(CultureInfo.InvariantCulture, (string)logData[0], Arguments(logData));
        }

        public static void LogWarn(object[] logData)
        {
            if (logData == null || logData.Length == 0) return;
            s_Logger.WarnFormat(CultureInfo.InvariantCulture, (string)logData[0], Arguments(logData));
        }

        private static object[] Arguments(object[] logData)
        {
            object[] args = new object[logData.Length - 1];
            Array.Copy(logData, 1, args, 0, args.Length);
            return args;
        }
    }

    public static class LogData
    {
        /// <summary>The format followed by its arguments, as LogHelper.LogDebug takes them.</summary>
        public static object[] GetLogDataArray(string format, params object[] args)
        {
            object[] data = new object[(args == null ? 0 : args.Length) + 1];
            data[0] = format;
            if (args != null) Array.Copy(args, 0, data, 1, args.Length);
            return data;
        }
    }
}
