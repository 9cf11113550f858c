/*
 * Static front end that turns log calls into formatted lines and sends them to the file log and
 * the console. Each call is filtered by severity, and its LoggerParams are flattened into
 * key=value text with msg last. The timestamped line goes to a single lazily created FileLogger,
 * whose write happens later on another thread, and to IEnvironment.WriteToConsole.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using GarvaRel.Shared.Utils;
using Shared.Interface;
using System.Diagnostics;

namespace GarvaRel.Shared
{
    public static class Logger
    {
        /// <summary>
        /// Guards only the one-time creation of fileLog.
        /// </summary>
        private static object fileLoggerLock = new object();

        public enum Severity
        {
            Trace = 0,
            Verbose = 1,
            Info = 2,
            Warn = 3,
            Error = 4,
            Fatal = 5
        }

        private static FileLogger fileLog;

        private static FileLogger FileLog
        {
            get
            {
                // Double-checked: the outer test skips the lock once the logger exists. The inner
                // test stops two threads that both saw null from each creating an instance and
                // subscribing twice.
                if (fileLog == null)
                {
                    lock (fileLoggerLock)
                    {
                        if (fileLog == null)
                        {
                            fileLog = new FileLogger();
                            // After the file is trimmed, device info is logged again through the
                            // normal path, so it also reaches the console.
                            FileLogger.LogFileShortened += delegate
                            {
                                Info(DiContainer.Default.Resolve<IDeviceUtils>().LogDeviceInfo());
                            };
                        }
                    }
                }
                return fileLog;
            }
        }

        public static Severity MinimalSeverityForLogging
        {
            get
            {
                // Resolved on every call: debug builds log everything, and other builds drop Trace
                // and Verbose.
                return DiContainer.Default.Resolve<IEnvironment>().IsDEBUG ? Severity.Trace : Severity.Info;
            }
        }

        /// <summary>
        /// Besides the log lines, stores the exception text in Settings.Instance.CrashReport.
        /// </summary>
        public static void Crash(Exception e)
        {
            Fatal("******************** App Crash *********************");
            Fatal(new LoggerParams().WithMessage("GallaVia GarvaRel crashed").WithExcpetion(e));
            Settings.Instance.CrashReport = "GallaVia GarvaRel crashed = " + e.ToString();
            Fatal("****************************************************");
        }

        public static void Fatal(string line)
        {
            Log(Severity.Fatal, line);
        }

        public static void Error(string line)
        {
            Log(Severity.Error, line);
        }

        public static void Error(string line, Exception ex)
        {
            Log(Severity.Error, LoggerParams.Create(line).WithExcpetion(ex));
        }

        public static void Warn(string line)
        {
            Log(Severity.Warn, line);
        }

        public static void Warn(string line, Exception ex)
        {
            Log(Severity.Warn, LoggerParams.Create(line).WithExcpetion(ex));
        }

        public static void Info(string line)
        {
            Log(Severity.Info, line);
        }

        public static void Verbose(string line)
        {
            Log(Severity.Verbose, line);
        }

        public static void Trace(string line)
        {
            Log(Severity.Trace, line);
        }

        public static void Fatal(LoggerParams loggerParams)
        {
            Log(Severity.Fatal, loggerParams);
        }

        public static void Error(LoggerParams loggerParams)
        {
            Log(Severity.Error, loggerParams);
        }

        public static void Warn(LoggerParams loggerParams)
        {
            Log(Severity.Warn, loggerParams);
        }

        public static void Info(LoggerParams loggerParams)
        {
            Log(Severity.Info, loggerParams);
        }

        public static void Verbose(LoggerParams loggerParams)
        {
            Log(Severity.Verbose, loggerParams);
        }

        public static void Log(Severity severity, string line)
        {
            Log(severity, new LoggerParams().WithMessage(line));
        }

        public static void Log(Severity severity, LoggerParams loggerparams)
        {
            // The filter runs before any formatting, so a dropped message costs only this check.
            if (severity < MinimalSeverityForLogging)
            {
                return;
            }

            if (loggerparams == null) return;


            string theLine = BuildLine(loggerparams);

            string severityName;
            // Each name carries a trailing space, which with the format's own space leaves two
            // spaces before the thread field; values outside the enum are labelled VERB.
            switch (severity)
            {
                case Severity.Fatal:
                    severityName = "FAT ";
                    break;
                case Severity.Error:
                    severityName = "ERR ";
                    break;
                case Severity.Warn:
                    severityName = "WARN ";
                    break;
                case Severity.Info:
                    severityName = "INFO ";
                    break;
                case Severity.Verbose:
                    severityName = "VERB ";
                    break;
                case Severity.Trace:
                    severityName = "TRACE ";
                    break;
                default:
                    severityName = "VERB ";
                    break;
            }
            // Layout: UTC timestamp with milliseconds, severity name, t= managed thread id, the
            // constant c=NA, then the built pairs, for example "... INFO  t=7 c=NA area=ui
            // msg=started".
            string line = String.Format("{0} {1} t={2} c={3} {4}",
                DateTime.UtcNow.ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fff'Z'"),
                severityName,
                Thread.CurrentThread.ManagedThreadId, "NA", theLine);
            line += Environment.NewLine;
            // Goes through the instance WriteLine, so it returns before the text is buffered.
            FileLog.WriteLine(line);
            DiContainer.Default.Resolve<IEnvironment>().WriteToConsole(line);
        }

        private static string EscapeLogString(string str)
        {
            return str.Replace("%", "%%");
        }

        /// <summary>
        /// Writes every pair except msg as "key=value " in the dictionary's enumeration order, then
        /// msg=value with no trailing space: area ui and msg hi give "area=ui msg=hi". Parameters
        /// without msg end with a space.
        /// </summary>
        private static string BuildLine(LoggerParams loggerParams)
        {
            StringBuilder stringBuilder = new StringBuilder();

            // build all logger parameters except 'message' parameter
            foreach (KeyValuePair<string, string> pair in loggerParams)
            {
                if (!pair.Key.Equals("msg"))
                {
                    stringBuilder.AppendFormat("{0}={1} ", pair.Key, pair.Value);
                }
            }

            // If exists build 'message' parameter and add to the end
            string message;
            if (loggerParams.TryGetValue("msg", out message))
            {
                stringBuilder.AppendFormat("{0}={1}", "msg", message);
            }

            return stringBuilder.ToString();
        }
    }
}
