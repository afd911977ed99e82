/*
 * Static wrapper around the NLog logger named registry. Every public method ends in the private
 * Log, which packs the level, message, optional exception and four extra values (method, elapsed,
 * resultCode, resultData) into one LogEventInfo. Short overloads pass empty strings for method and
 * resultCode and -1 for elapsed. NLog layouts can read the extra values as event properties.
 */
using NLog;
using System;
using System.Text;

namespace CaldeRa.Talmevik.Data.Common.Logging
{
    public class RegistryLogger
    {
        /// <summary>
        /// Fetched once, before the class is first used, and shared by every call.
        /// </summary>
        private static Logger dbLogger = LogManager.GetLogger("registry");

        public static void LogFatal(Exception ex, string message)
        {
            // An elapsed value of -1 marks that the caller supplied no timing.
            RegistryLogger.Log(LogLevel.Fatal, "", message, -1, "", "", ex);
        }

        public static void LogFatal(string message)
        {
            RegistryLogger.Log(LogLevel.Fatal, "", message, -1, "", "", null);
        }

        public static void LogError(Exception ex, string message)
        {
            RegistryLogger.Log(LogLevel.Error, "", message, -1, "", "", ex);
        }
        public static void LogError(string message)
        {
            RegistryLogger.Log(LogLevel.Error, "", message, -1, "", "", null);
        }

        public static void LogWarning(string message)
        {
            RegistryLogger.Log(LogLevel.Warn, "", message, -1, "", "", null);
        }

        public static void LogWarn(string method, string message, long elapsed, string resultCode, string resultData)
        {
            RegistryLogger.Log(LogLevel.Warn, method, message, elapsed, resultCode, resultData, null);
        }

        public static void LogInfo(string message)
        {
            RegistryLogger.Log(LogLevel.Info, "", message, -1, "", "", null);
        }

        public static void LogInfo(string method, string message, long elapsed, string resultCode, string resultData)
        {
            RegistryLogger.Log(LogLevel.Info, method, message, elapsed, resultCode, resultData, null);
        }

        public static void LogDebug(string method, string message, long elapsed, string resultCode, string resultData)
        {
            RegistryLogger.Log(LogLevel.Debug, method, message, elapsed, resultCode, resultData, null);
        }


        /// <summary>
        /// Sets the component value in NLog's per-thread MappedDiagnosticsContext for this one
        /// event only, then puts back the value that was there before, so a component already set
        /// on the calling thread survives the call.
        /// </summary>
        public static void LogDebug(string method, string message, long elapsed, string resultCode, string resultData, string component)
        {
            // Read before it is overwritten; if nothing was set, NLog returns an empty string, and
            // that empty string is what gets restored.
            string oldComponent = MappedDiagnosticsContext.Get("component");
            MappedDiagnosticsContext.Set("component", component);
            RegistryLogger.Log(LogLevel.Debug, method, message, elapsed, resultCode, resultData, null);
            MappedDiagnosticsContext.Set("component", oldComponent);
        }


        public static void LogTrace(string method, string message, long elapsed, string resultCode, string resultData)
        {
            RegistryLogger.Log(LogLevel.Trace, method, message, elapsed, resultCode, resultData, null);
        }

        /// <summary>
        /// Logs a message at the level given by its name
        /// </summary>
        public static void Log(string level, string message, string method, string resultData)
        {
            // LogLevel.FromString matches NLog level names such as "Warn" or "Error" regardless of
            // case. The resulting level is passed on with elapsed -1 and an empty resultCode.
            LogLevel loglevel = LogLevel.FromString(level);
            if (loglevel == LogLevel.Error)
            {
                RegistryLogger.Log(LogLevel.Error, method, message, -1, "", resultData, null);
            }
            else
            {
                RegistryLogger.Log(loglevel, method, message, -1, "", resultData, null);
            }
        }

        private static void Log(LogLevel level, string method, string message,
                        long elapsed, string resultCode, string resultData, Exception ex)
        {
            // A fresh event is built on every call, so Properties.Add never meets a key that is
            // already present.
            LogEventInfo logEventInfo = new LogEventInfo(level, "caribou-db", message);
            logEventInfo.Exception = ex;
            // The keys method, elapsed, resultCode and resultData are the names layouts must use
            // to print these values.
            logEventInfo.Properties.Add("method", method);
            logEventInfo.Properties.Add("elapsed", elapsed);
            logEventInfo.Properties.Add("resultCode", resultCode);
            logEventInfo.Properties.Add("resultData", resultData);

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat(" -- Start of Log Entry --");
            sb.AppendLine();
            sb.AppendFormat("Level: {0}", level);
            sb.AppendLine();
            sb.AppendFormat("Method: {0}", method);
            sb.AppendLine();
            sb.AppendFormat("Message: {0}", message);
            sb.AppendLine();
            sb.AppendFormat("Elapsed: {0}", elapsed);
            sb.AppendLine();
            sb.AppendFormat("ResultCode: {0}", resultCode);
            sb.AppendLine();
            sb.AppendFormat("ResultData: {0}", resultData);
            sb.AppendLine();
            sb.AppendFormat(" -- End of Log Entry -- ");
            sb.AppendLine();


            // The event is written through the logger fetched for the name registry, so the NLog
            // rules configured for that name decide where it goes.
            dbLogger.Log(logEventInfo);
        }
    }
}
