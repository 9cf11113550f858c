/*
 * Buffers log text in memory and appends it to one log file in the user's documents folder,
 * trimming the file when it grows past MaxLen. Instance WriteLine queues each line on the thread
 * pool, where AsyncWriteLine takes fileLocker and passes the line to the static Write. Write
 * collects text in the shared StringBuilder, and once that passes MaxLenBeforeFlush characters
 * Flush moves it to disk through Log, which then calls Shorten. GetLog and SaveLogInPath flush
 * first, so readers also see buffered text.
 */
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Utils;
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;


namespace GarvaRel.Shared
{
    /// <summary>
    /// Low level file logger class that can add text to a log file.
    /// </summary>
    public class FileLogger : IDisposable
    {
        private static string LogFile = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "/GarvaRel.log";
        private const int MaxLen = 5242880; // 5M
        private const int MaxLenBeforeFlush = 500; // flush when length is above this number
        /// <summary>
        /// Static buffer shared by every instance and static method; the constructor assigns a
        /// fresh one, and until then Flush treats the null buffer as empty.
        /// </summary>
        private static StringBuilder stringBuilder;
        /// <summary>
        /// Serializes AsyncWriteLine with GetLog; C# locks are reentrant, so GetLog can run inside
        /// a Write on a thread that already holds this lock.
        /// </summary>
        private static object fileLocker = new object();

        public static Action LogFileShortened;

        public FileLogger()
        {
            stringBuilder = new StringBuilder();
        }

        /// <summary>
        /// Returns at once; the line reaches the buffer later on a thread-pool thread.
        /// </summary>
        public void WriteLine(string line)
        {
            Task.Run(() => AsyncWriteLine(line));
        }

        private void AsyncWriteLine(string line)
        {
            lock (fileLocker)
            {
                try
                {
                    Write(line);
                }
                catch (Exception e)
                {
                    // If Write throws, the line is shown on the console instead.
                    Console.WriteLine("Logging error: {0}", e);
                    Console.WriteLine(line);
                }
            }
        }

        /// <summary>
        /// Copies the whole log to Settings.Instance.AdminLogPath. When the primary organization
        /// has a user id and a VPS id, both are inserted before ".txt": log.txt with user u1 and
        /// VPS v2 becomes log_u1_v2.txt. The path is returned even if writing failed, because
        /// errors are only printed.
        /// </summary>
        public static async Task<string> SaveLogInPath()
        {
            string log;
            string filePath = Settings.Instance.AdminLogPath;
            if (OrganizationConnection.Instance != null && !string.IsNullOrEmpty(OrganizationConnection.Instance.PrimaryOrganization.User.UserId) && !string.IsNullOrEmpty(OrganizationConnection.Instance.PrimaryOrganization.VpsId))
            {
                // Replace changes every ".txt" in the path, not just the extension.
                filePath = filePath.Replace(".txt", "_" + OrganizationConnection.Instance.PrimaryOrganization.User.UserId + "_" + OrganizationConnection.Instance.PrimaryOrganization.VpsId + ".txt");
            }
            await Task.Run(() =>
            {
                log = GetLog();
                try
                {
                    FileInfo logFile = new FileInfo(filePath);
                    IFileManager fileManager = DiContainer.Default.Resolve<IFileManager>();
                    using (StreamWriter sw = logFile.CreateText())
                    {
                        sw.Write(log);
                        sw.Close();
                        // Runs after Close, so the handler sees the complete file.
                        fileManager.HandleNewFile(filePath);
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                }
            });
            return filePath;
        }

        public static void Clear()
        {
            try
            {
                File.Delete(LogFile);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                // Ignore exception when failed to delete file
            }
        }

        /// <summary>
        /// Appends one chunk only when the folder exists, then checks the file size; any failure is
        /// printed and the chunk is dropped.
        /// </summary>
        private static void Log(string s)
        {
            try
            {
                FileInfo file = new FileInfo(LogFile);
                if (file.Directory.Exists)
                {
                    using (StreamWriter sw = file.AppendText())
                    {
                        sw.WriteLine(s);
                        sw.Flush();
                        sw.Close();
                    }
                    // Runs after every append, so the file exceeds MaxLen by at most one chunk
                    // before it is trimmed.
                    Shorten(file);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        public static string GetLog()
        {
            lock (fileLocker)
            {
                // Nested calls from Log through Shorten find the buffer already emptied, so Flush
                // returns at once.
                Flush();
                string theLog;
                try
                {
                    using (StreamReader sr = File.OpenText(LogFile))
                    {
                        theLog = sr.ReadToEnd();
                        sr.Close();
                    }
                }
                catch (Exception e)
                {
                    // The error text is returned in place of the log, so SaveLogInPath stores it
                    // as the file's content.
                    theLog = "Error retrieving log: " + e;
                }
                return theLog;
            }
        }

        public static void Shorten()
        {
            Shorten(new FileInfo(LogFile));
        }

        public static void Shorten(FileInfo file)
        {
            try
            {
                if (file.Exists && file.Length > MaxLen)
                {
                    string theLog = GetLog();
                    // Starts the search 2621440 characters (half of MaxLen) before the end and
                    // cuts at the next newline, so roughly the newest half is kept, starting on a
                    // line boundary. If no newline follows, the last newline is used.
                    int n = theLog.IndexOf("\n", theLog.Length - 2621440);
                    if (n < 0)
                    {
                        n = theLog.LastIndexOf("\n");
                    }

                    if (n >= 0)
                    {
                        theLog = "clipped..." + theLog.Substring(n);
                    }

                    // The file is deleted and rebuilt rather than truncated, so the device-info
                    // line comes first.
                    Clear();


                    using (StreamWriter sw = File.AppendText(LogFile))
                    {
                        IDeviceUtils deviceUtil = DiContainer.Default.Resolve<IDeviceUtils>();
                        sw.WriteLine(deviceUtil.LogDeviceInfo());
                        sw.Write(theLog);
                        sw.Flush();
                        sw.Close();
                    }

                    if (LogFileShortened != null)
                    {
                        LogFileShortened();
                    }
                }
            }
            catch (Exception)
            {
                // Any failure while trimming deletes the whole log.
                Clear();
            }
        }
        /// <summary>
        /// Adds no line break, so callers supply their own newline. Text reaches disk only once the
        /// buffer passes 500 characters or Flush is called.
        /// </summary>
        public static void Write(string line)
        {
            stringBuilder.Append(line);
            if (stringBuilder.Length > MaxLenBeforeFlush)
            {
                Flush();
            }
        }

        /// <summary>
        /// Adds nothing; it only forces buffered text to disk.
        /// </summary>
        public static void WriteLine()
        {
            Flush();
        }

        public static void Flush()
        {
            if (stringBuilder == null || stringBuilder.Length == 0)
            {
                return;
            }
            string awaitingLines = stringBuilder.ToString();
            // Emptied before Log runs, so the nested Flush inside Shorten's GetLog finds nothing
            // and the same text isn't appended twice.
            stringBuilder.Length = 0;
            Log(awaitingLines);
        }

        #region disposable pattern

        /// <summary>
        /// Dispose and the finalizer only flush the shared buffer; no file stays open between
        /// writes.
        /// </summary>
        public void Dispose()
        {
            Flush();
        }

        ~FileLogger()
        {
            Flush();
        }

        #endregion

    }
}
