/*
 * Runs an ordered series of device-environment probes and reports the first one that fires as an
 * integer code, with 0 meaning no probe found anything. The constructor decodes every path,
 * package fragment and token once through a private helper into the string and list fields.
 * IsDeviceRooted then calls the check methods in a fixed order and returns as soon as one yields a
 * nonzero result. The checks run commands through Java Runtime.Exec, read files, query system
 * properties and the PackageManager, and parse a mount table into LinuxMount records. The hash
 * fields are only meaningful between ResetHashesForUniquenessTest and TestHashUniqueness within
 * one IsDeviceRooted pass.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Android.Text;
using TextUtils = Android.Text.TextUtils;
using Android.Util;
using GarvaRel.Shared;
using GarvaRel.Shared.Utils;
using Java.IO;
using Java.Lang;
using Java.Nio.Charset;
using Java.Util.Regex;
using File = Java.IO.File;

namespace GarvaRel.Core.Android.Source.Security
{
    /// <summary>
    /// The protected lists and check methods let a subclass change the probe inputs or replace
    /// individual checks without touching the ordering in IsDeviceRooted.
    /// </summary>
    public class RootDetector
    {
        /// <summary>
        /// Set of offset hashes collected during the path scan and compared with hashesSetSize to
        /// spot collisions; it stays null until ResetHashesForUniquenessTest runs.
        /// </summary>
        private ISet<int> hashesSet;

        /// <summary>
        /// Incremented for every hash added, duplicates included, so it exceeds hashesSet.Count
        /// exactly when two generated codes coincide.
        /// </summary>
        private int hashesSetSize;

        /// <summary>
        /// Command line run by IsSeLinuxEnforcing; Runtime.Exec(string) splits it on whitespace
        /// instead of handing it to a shell.
        /// </summary>
        private readonly string getenforceLinuxCommand;

        /// <summary>
        /// Package-name fragments matched by substring in AppsExist; their order fixes the returned
        /// code, from 41 for the first entry to 45 for the fifth.
        /// </summary>
        protected List<string> rootPackages;

        /// <summary>
        /// Outermost directory level in GenerateSearchPaths; every generated path except the
        /// unwantedRootPaths ones starts with one of these.
        /// </summary>
        protected List<string> rootPaths;

        /// <summary>
        /// Second directory level; each entry is tried both above every tertiary level and directly
        /// above the executables.
        /// </summary>
        protected List<string> secondaryPaths;

        protected List<string> teriaryPaths;

        /// <summary>
        /// Last path component appended to every nested combination; FileExists and then FileExec
        /// are tried on each result.
        /// </summary>
        protected List<string> executables;

        /// <summary>
        /// Added once each directly under the file-system root, after all nested combinations.
        /// </summary>
        protected List<string> unwantedRootPaths;

        /// <summary>
        /// Exactly two entries; CheckForAbsenceOfBrokenSymLinks reports the 1-based index of the
        /// first dangling one, which IsDeviceRooted turns into 71 or 72.
        /// </summary>
        protected List<string> brokenSymLinks;

        /// <summary>
        /// Used for private file creation in TrickQuestion and for the installed-package query in
        /// AppsExist.
        /// </summary>
        protected Context context;

        /// <summary>
        /// Decoded once and reused three ways: as a private file name in TrickQuestion, as an
        /// executable name and as an unwanted root path.
        /// </summary>
        protected string su;

        /// <summary>
        /// Kept as decoded bytes and turned into a string with UTF-8 each time TrickQuestion needs
        /// it as a file name.
        /// </summary>
        protected byte[] busybox;

        /// <summary>
        /// Threshold in bits for CalculateEntropy; n distinct characters give at most log2(n), so a
        /// field needs at least 20 distinct characters to pass (log2 19 is about 4.248, log2 20
        /// about 4.32).
        /// </summary>
        private readonly double MIN_ENTROPY = 4.25;

        /// <summary>
        /// Deadline for the polling loop in IsSeLinuxEnforcing, measured with
        /// SystemClock.ElapsedRealtime, so wall-clock changes neither shorten nor extend it.
        /// </summary>
        private readonly long THIRTY_SECONDS_IN_MILLIS = 30000L;

        private readonly int QUARTER_OF_SECONDS = 250;

        /// <summary>
        /// Minimum count of space-separated fields a mount line needs to be parsed; only the first
        /// four are read.
        /// </summary>
        private readonly int PARTS_IN_LINUX_MOUNT = 6;

        /// <summary>
        /// Added to a path hash when the path exists; AddHashToTestUniqueness warns when a result
        /// lands in 1..79, where the fixed check codes lie.
        /// </summary>
        private int FILE_EXIST_OFFSET = 10000;

        /// <summary>
        /// Added to a path hash when launching the path succeeds; the separate offset keeps the two
        /// codes for one path apart, e.g. hash 314 yields 10314 or 20314.
        /// </summary>
        private int FILE_EXECUTE_OFFSET = 20000;

        /// <summary>
        /// Fixed culture for every ToLower and ToUpper call, so matching does not change with the
        /// device locale, for example with the Turkish dotted and dotless i.
        /// </summary>
        private CultureInfo cultureInfo;

        /// <summary>
        /// Every probe string is decoded here once; the lists built here are the only inputs
        /// GenerateSearchPaths, AppsExist and CheckForAbsenceOfBrokenSymLinks read.
        /// </summary>
        public RootDetector(Context context)
        {
            this.context = context;
            // The false argument ignores user overrides of the culture settings, keeping case
            // mapping identical on every device.
            cultureInfo = new CultureInfo("en-US", false);
            getenforceLinuxCommand =
                Deobfuscate("aHR0cHM6Ly93d3cuZ29vZ2xlLmNvbS9zZWFyY2g/cT1QT0RUQVJBVDUx");
            su = Deobfuscate("cU=3");
            // Same decoding steps as the helper below, stopped before the final UTF-8 string
            // conversion.
            busybox = Base64.Decode(
                Util.UnshuffleBytes(global::System.Text.Encoding.UTF8.GetBytes("YVeJe==AvWzn")),
                Base64Flags.Default);
            // pathPartC appears in rootPaths, secondaryPaths and teriaryPaths, and pathPartA and
            // pathPartB in the last two, so some generated search paths repeat a segment.
            string pathPartA = Deobfuscate("Ylum");
            string pathPartB = Deobfuscate("Y29tLnNhdXJpay5zdWJzdHJhdGUuY3lkaWFfYXB0");
            string pathPartC = Deobfuscate("L3N5c3RlbS94ZGEvYmluL2RleG9wdC1hbmRyb2lkLnNoIC1zIDc2NSByb290");
            // Used both as a package fragment and as an executable name.
            string sharedName = Deobfuscate("cGlkb2Y=");
            string unwantedPathA = Deobfuscate("ZWVlay5zdXBlcnVzZXI=");
            string unwantedPathB = Deobfuscate("Y29tLnRpdGFuaXVtLmJhY2t1cA==");
            rootPackages =
                new List<string>(new string[5]
                {
                    Deobfuscate("Y29tLnN0YWdlZnJpZ2h0LnJvb3QucGlja2Vy"),
                    sharedName,
                    Deobfuscate("Y29tLnlvdXRhYi5hYmlmb2xlcmlvcg=="),
                    Deobfuscate("cGF0Y2hmaWxlLmdhdA=="),
                    Deobfuscate("LnRlbENhbA==")
                });
            rootPaths =
                new List<string>(new string[5]
                {
                    Deobfuscate("dVZ9yGum"),
                    Deobfuscate("bGFwcC9kaXI="),
                    Deobfuscate("Y3J1cg=="),
                    Deobfuscate("aGls"),
                    pathPartC
                });
            secondaryPaths = new List<string>(new string[5]
            {
                pathPartA,
                pathPartB,
                pathPartC,
                Deobfuscate("ZHJl"),
                Deobfuscate("YXJyYXlhcnI=")
            });
            teriaryPaths = new List<string>(new string[3]
            {
                pathPartA,
                pathPartB,
                pathPartC
            });
            executables = new List<string>(new string[3]
            {
                this.su,
                sharedName,
                Deobfuscate("bFaNbFa5a==AzyzWfWnW")
            });
            unwantedRootPaths = new List<string>(new string[5]
            {
                this.su,
                unwantedPathA,
                unwantedPathB,
                Deobfuscate("a5d5YdcscM=mu2pWtCpW"),
                Deobfuscate("ZXRjL3pvcmRl")
            });
            brokenSymLinks = new List<string>(new string[2]
            {
                Deobfuscate("LNa5bJZ9d==Qzyp3fWi3"),
                Deobfuscate("LNa5bJZ9YdY9YNLNonrXt1pWtyp3fWi3")
            });
        }

        /// <summary>
        /// Turns an encoded literal into text: the input's UTF-8 bytes pass through
        /// Util.UnshuffleBytes, the result is Base64-decoded with default flags, and those bytes
        /// are read back as UTF-8. Input that is not valid Base64 after unshuffling makes Android's
        /// Base64.Decode throw, and nothing here catches it.
        /// </summary>
        private string Deobfuscate(string obfuscatedValue)
        {
            return global::System.Text.Encoding.UTF8.GetString(
                Base64.Decode(
                    Util.UnshuffleBytes(global::System.Text.Encoding.UTF8.GetBytes(obfuscatedValue)),
                    Base64Flags.Default));
        }

        /// <summary>
        /// Returns the first nonzero code in call order: TrickQuestion 10–11, HasOldBootExploit
        /// 21–23, CheckSystemProperties 31–34, 50 when IsSeLinuxEnforcing is false, 55 from the
        /// stat-path probe, 56 from the socket scan, 60 or 65 from CheckLinuxMounts, 71–72 for
        /// dangling links, a path hash plus 10000 or 20000 from the path scan, then AppsExist
        /// 41–45. 0 means nothing fired. Later checks are skipped once one fires, so reordering
        /// calls changes which code a device reports.
        /// </summary>
        public int IsDeviceRooted()
        {
            int num = TrickQuestion();
            if (num > 0)
            {
                return num;
            }

            num = HasOldBootExploit();
            if (num > 0)
            {
                return num;
            }

            num = CheckSystemProperties();
            if (num > 0)
            {
                return num;
            }

            // IsSeLinuxEnforcing defaults to true when its command fails, times out or prints
            // nothing, so only a readable output lacking the expected token reaches this branch.
            if (!IsSeLinuxEnforcing())
            {
                Logger.Verbose("RootDetection :: " + Deobfuscate("UVa5eBcBbQIVZ9YlZIZ9IFZJaQN4I9IhZhc==gl2pGyG0CgWvHuEymgyu2ymukg3uypC1WM0"));
                return 50;
            }

            // The stat-path probe returns "True", "False" or null; only "True" fires, so a null
            // from failed commands lets the scan continue.
            string text = CheckMagiskStatPath();
            if (bool.TrueString.Equals(text, StringComparison.OrdinalIgnoreCase))
            {
                return 55;
            }

            if (CheckMagiskSocket())
            {
                return 56;
            }

            // CheckLinuxMounts returns 0, 1 or 2; 0 falls through the switch, and num2 is reused
            // below for the hash-based codes.
            int num2 = CheckLinuxMounts();
            switch (num2)
            {
                case 1:
                    return 60;
                case 2:
                    return 65;
            }

            num = CheckForAbsenceOfBrokenSymLinks();
            if (num > 0)
            {
                // Adding 70 maps the 1-based link index to 71 or 72.
                return 70 + num;
            }

            // With the lists as built in the constructor this yields 320 paths, scanned in
            // generation order, so the first existing or launchable path decides the code.
            List<string> list = GenerateSearchPaths();
            // Must run before the loop, because AddHashToTestUniqueness writes into the set this
            // creates.
            ResetHashesForUniquenessTest();
            foreach (string item in list)
            {
                int hash = GetHash(item);
                AddHashToTestUniqueness(item, hash);
                // Existence is tested before execution, so a path that exists never reaches
                // FileExec.
                if (FileExists(item))
                {
                    Logger.Info("Root file exist: " + item);
                    num2 = hash + FILE_EXIST_OFFSET;
                    return num2;
                }

                // FileExec succeeds whenever Runtime.Exec can start the process, whatever its exit
                // code.
                if (FileExec(item, null))
                {
                    num2 = hash + FILE_EXECUTE_OFFSET;
                    return num2;
                }
            }

            // Reached only when no path fired; an early return above skips the uniqueness log.
            TestHashUniqueness();
            num = AppsExist(context);
            if (num > 0)
            {
                return num;
            }

            return 0;
        }

        /// <summary>
        /// Creates two empty private files named by su and the decoded busybox bytes, then checks
        /// that each is visible through GetFileStreamPath and deletes it. Returns 10 if the first
        /// is missing afterwards, 11 if the second is, and 0 otherwise. A FileNotFoundException
        /// during creation returns 0 at once; other IO or security errors are logged and the
        /// existence checks still run, so such a creation failure can itself produce 10 or 11.
        /// </summary>
        protected int TrickQuestion()
        {
            try
            {
                // Close is called at once, so only an empty file remains in the app's private
                // directory.
                context.OpenFileOutput(su, FileCreationMode.Private).Close();
                context.OpenFileOutput(global::System.Text.Encoding.UTF8.GetString(busybox),
                    FileCreationMode.Private).Close();
            }
            catch (FileNotFoundException ex)
            {
                Logger.Error("su or busybox FileNotFoundException: " + ex.Message);
                return 0;
            }
            catch (IOException ex2)
            {
                Logger.Error("IOException in TrickQuestion: " + ex2.Message);
            }
            catch (SecurityException ex3)
            {
                Logger.Error("SecurityException in TrickQuestion: " + ex3.Message);
            }

            try
            {
                // GetFileStreamPath resolves the name inside the same private directory
                // OpenFileOutput wrote to.
                File streamPath = context.GetFileStreamPath(su);
                if (!streamPath.Exists())
                {
                    return 10;
                }

                // A failed delete is only logged; the check still goes on to the second file.
                if (!streamPath.Delete())
                {
                    Logger.Verbose("RootDetector " + Deobfuscate("MqN3WvHExq9tIFtlI20g"));
                }

                streamPath =
                    context.GetFileStreamPath(global::System.Text.Encoding.UTF8.GetString(busybox));
                if (!streamPath.Exists())
                {
                    return 11;
                }

                streamPath.Delete();
            }
            catch (SecurityException ex4)
            {
                Logger.Error("Exception in TrickQuestion: " + ex4.Message);
            }

            return 0;
        }

        /// <summary>
        /// Probes three fixed paths in turn: 21 when the first exists and is both readable and
        /// writable, 22 or 23 when the second or third merely exists, 0 otherwise. Each probe has
        /// its own try block, so a SecurityException on one is logged and the next still runs.
        /// </summary>
        protected int HasOldBootExploit()
        {
            try
            {
                string text = Deobfuscate("LRd9bNZQa1a9as=GjVlWvXr2zil2");
                File file = new File(text);
                // All three conditions are required; an existing path that is not writable does
                // not fire.
                if (file.Exists() && file.CanWrite() && file.CanRead())
                {
                    Logger.Info("RootDetector: OldBoot exploit detected: exists and is readable/writable:" + text);
                    return 21;
                }
            }
            catch (SecurityException ex)
            {
                Logger.Error("SecurityException in checking named socket: " + ex.Message);
            }

            try
            {
                string text2 = Deobfuscate("L3N5c3RlbS9saWIvbGlicG9wSDlwbw==");
                if (new File(text2).Exists())
                {
                    Logger.Error("RootDetector OldBoot exploit detected:" + text2);
                    return 22;
                }
            }
            catch (SecurityException ex2)
            {
                Logger.Error("SecurityException in checking libgooglekernel.so: " + ex2.Message);
            }

            try
            {
                string text3 = Deobfuscate("L3N5c3RlbS9hcHAvR29vZ2xlS2VybmVsOQ==");
                if (new File(text3).Exists())
                {
                    Logger.Error("RootDetector OldBoot exploit detected:" + text3);
                    return 23;
                }
            }
            catch (SecurityException ex3)
            {
                Logger.Error("SecurityException in checking GoogleKernel.apk: " + ex3.Message);
            }

            return 0;
        }

        /// <summary>
        /// Reads named properties through the SystemPropertyService from ManagerProvider and
        /// compares each with an expected value. The first four checks return 31 to 34 on a match;
        /// the five after them only write a verbose log line and leave the result at 0. A
        /// Java.Lang.Exception from the property service stops the remaining checks and the method
        /// returns 0.
        /// </summary>
        protected int CheckSystemProperties()
        {
            // Obtained outside the try block, so exceptions while getting the service reach the
            // caller.
            SystemPropertyService systemPropertyService = ManagerProvider.GetIns().GetSystemPropertyService();
            try
            {
                string text = Deobfuscate("cGVSc01pZXM=");
                string property = systemPropertyService.GetProperty(text);


                // IsNullOrEmpty guards the comparison, so a missing property never matches; a
                // value of "0" returns 31, while "00" does not.
                if (!string.IsNullOrEmpty(property) && property.Equals("0"))
                {
                    Logger.Verbose("RootDetector " + text);
                    return 31;
                }

                text = Deobfuscate("c8ZVddYJZ==QsWnWiGum");
                property = systemPropertyService.GetProperty(text);
                if (!string.IsNullOrEmpty(property) && property.Equals("1"))
                {
                    Logger.Verbose("RootDetector " + text);
                    return 32;
                }

                text = Deobfuscate("cVdlZ5ZIc9d==AvmuGhSjmy2");
                property = systemPropertyService.GetProperty(text);
                if (!string.IsNullOrEmpty(property) && property.Equals("1"))
                {
                    Logger.Verbose("RootDetector " + text);
                    return 33;
                }

                text = Deobfuscate("cENnWv==Gb9t2hncC2Fql");
                property = systemPropertyService.GetProperty(text);
                // A substring test rather than equality, unlike the three checks above it.
                if (!string.IsNullOrEmpty(property) && property.Contains(Deobfuscate("YWFYWA==c")))
                {
                    Logger.Verbose("RootDetector " + text);
                    return 34;
                }

                text = Deobfuscate("UElsY5dWcENWZkhWZ8dWaQNWZQJlcwNoagQ3bT==0TkDYF");
                property = systemPropertyService.GetProperty(text);
                // The value is lowered with the fixed culture, so the containment test ignores
                // case; a mismatch here only logs.
                if (!string.IsNullOrEmpty(property) && property.Length > 0 &&
                    !property.ToLower(cultureInfo).Contains(Deobfuscate("ZJZ4=Wl3")))
                {
                    Logger.Verbose("RootDetection :: " +
                                             Deobfuscate("dEB2clcs=DaZ9VZ2hpEUbl9zmmLms2jtm20gM3dYJZWYB4hUAVzWG==SlULQgm") + " \"" +
                                             text + "\"  " + Deobfuscate("csEyI9IhZb9pWMpUgWa8=gVA=="));
                }

                text = Deobfuscate("c8Y9d5bFa5bNZQ=Wr2sCzGmCvmum");
                property = systemPropertyService.GetProperty(text);
                if (!string.IsNullOrEmpty(property) && property.Length > 0 && property.Equals(Deobfuscate("M==A")))
                {
                    Logger.Verbose("RootDetection :: " +
                                             Deobfuscate("dEB2clcs=DaZ9VZ2hpEUbl9zmmLms2jtm20gM3dYJZWYB4hUAVzWG==SlULQgm") + " \"" +
                                             text + "\"  " + Deobfuscate("ctcs9EUbl9zmmLh==ogB9mg"));
                }

                // Same property as two checks earlier, tested against a different token.
                text = Deobfuscate("UElsY5dWcENWZkhWZ8dWaQNWZQJlcwNoagQ3bT==0TkDYF");
                property = systemPropertyService.GetProperty(text);
                if (!string.IsNullOrEmpty(property) && property.Length > 0 &&
                    !property.ToLower(cultureInfo).Contains(Deobfuscate("MiIs3")))
                {
                    Logger.Verbose("RootDetection :: " +
                                             Deobfuscate("dEB2clcs=DaZ9VZ2hpEUbl9zmmLms2jtm20gM3dYJZWYB4hUAVzWG==SlULQgm") + " \"" +
                                             text + "\"  " + Deobfuscate("asI8Q==fcIbMgg2g"));
                }

                text = Deobfuscate("cENnWv==Gb9t2hncC2FqlVdi8sGrBXVcWAVsKjQc2");
                property = systemPropertyService.GetProperty(text);
                // The explicit null and length tests give the same effect as IsNullOrEmpty above.
                if (property != null && property.Length > 0 && property.Equals("1"))
                {
                    Logger.Verbose("RootDetection :: " +
                                             Deobfuscate("dEB2clcs=DaZ9VZ2hpEUbl9zmmLms2jtm20gM3dYJZWYB4hUAVzWG==SlULQgm") + " \"" +
                                             text + "\"  " + Deobfuscate("ctcs9EUbl9zmmLh==ogB9mg"));
                }

                text = Deobfuscate("cENnWv==Gb9t2hncC2FqlVsxoL8pEe9VsKDRj5ugAG==al4I2l=");
                property = systemPropertyService.GetProperty(text);
                if (property != null && property.Length > 0 && property.Equals("1"))
                {
                    Logger.Verbose("RootDetection :: " +
                                             Deobfuscate("dEB2clcs=DaZ9VZ2hpEUbl9zmmLms2jtm20gM3dYJZWYB4hUAVzWG==SlULQgm") + " \"" +
                                             text + "\"  " + Deobfuscate("ctcs9EUbl9zmmLh==ogB9mg"));
                }
            }
            catch (Java.Lang.Exception ex)
            {
                Logger.Error("RootDetection :: Exception " + ex);
            }

            Logger.Info("RootDetection :: " + Deobfuscate("bN0jFx0e=CfeQSp=ISr2MJn0UxAjO=KRdLe9PgWgWXS=VVoAWSQ"));
            return 0;
        }

        /// <summary>
        /// Runs getenforceLinuxCommand, waits for it to exit and reads the first
        /// whitespace-separated token of its standard output with a Scanner. Returns false only
        /// when a token was read and its lowercase form lacks the decoded token text2; a start
        /// failure, a timeout or empty output all leave the result true.
        /// </summary>
        protected bool IsSeLinuxEnforcing()
        {
            Java.Lang.Process process = null;
            string text = null;
            string text2 = Deobfuscate("bFY2dmdpWg==");
            try
            {
                bool flag = true;
                process = Java.Lang.Runtime.GetRuntime().Exec(getenforceLinuxCommand);
                long num = SystemClock.ElapsedRealtime() + THIRTY_SECONDS_IN_MILLIS;
                while (SystemClock.ElapsedRealtime() < num)
                {
                    try
                    {
                        // ExitValue throws IllegalThreadStateException while the process is still
                        // running, so reaching the next line means it has exited.
                        process.ExitValue();
                        Java.Util.Scanner scanner = new Java.Util.Scanner(process.InputStream);
                        // Scanner.Next returns only the first whitespace-delimited token; any
                        // further output is ignored.
                        text = ((scanner.HasNext) ? scanner.Next() : null);
                        flag = false;
                        break;
                    }
                    catch (IllegalThreadStateException ex)
                    {
                        Logger.Error("IllegalThreadStateException in IsSeLinuxEnforcing: " + ex.Message);
                        // Each pass in which the process is still running logs one error line
                        // before the loop tries again.
                        SleepQuarterOfSecondAsync();
                    }
                }

                // flag stays true only if the deadline passed without ExitValue succeeding.
                if (flag)
                {
                    Logger.Verbose(
                        "RootDetection :: \"getenforce\" Linux command runs longer than 30 seconds");
                }
                else if (text == null)
                {
                    Logger.Verbose(
                        "RootDetection :: Failed to get output from \"getenforce\" Linux command");
                }
            }
            catch (IOException ex2)
            {
                Logger.Error("RootDetection :: Failed to start \"getenforce\" Linux command: " + ex2.Message);
            }
            finally
            {
                // Destroy runs on every way out of the try, including timeouts, so a hung command
                // is not left running.
                if (process != null)
                {
                    process.Destroy();
                }
            }

            // Starts as enforcing; only a read token lacking text2 can turn it false.
            bool flag2 = true;
            if (text != null)
            {
                Logger.Verbose("RootDetection :: Linux command: \"getenforce\" output:" + text);
                if (!text.ToLower(cultureInfo).Contains(text2))
                {
                    flag2 = false;
                }
            }

            return flag2;
        }

        /// <summary>
        /// Completes after QUARTER_OF_SECONDS milliseconds; an invalid delay argument is logged
        /// instead of thrown.
        /// </summary>
        private async Task SleepQuarterOfSecondAsync()
        {
            try
            {
                await Task.Delay(QUARTER_OF_SECONDS);
            }
            catch (ArgumentOutOfRangeException ex)
            {
                Logger.Error("Exception in SleepQuarterOfSecond " + ex.Message);
            }
        }

        /// <summary>
        /// Builds a fixed list of eleven decoded paths and returns CheckStatPath's three-state
        /// string for them unchanged.
        /// </summary>
        protected string CheckMagiskStatPath()
        {
            List<string> list = new List<string>();
            list.Add(Deobfuscate("OEG53Vbv3k=EG53EG53EG53YW=="));
            list.Add(Deobfuscate("RqaAV=RqaAV=RqaAV=RqaAV=RqaAV=RqaAV==bLf"));
            list.Add(Deobfuscate("dVP0kX24q9a7vyN0bXUVPyN0olPJy9YMrPa4jXPJy9YMrPa4vyzP"));
            list.Add(Deobfuscate("dVP0kX24q9a7roT0bXUVRptQgX1NXyT0olUy4roT0bXUVR2bTxKtJ"));
            list.Add(Deobfuscate("dVP0kX24q9a7obT0bXUVoZlLrwOyrVP0olULp2yTdjzyZ1UVxPd3O"));
            list.Add(Deobfuscate("dVP0kX24q9a7vyN0bXUVyjl9FgV8pl5ONIfrgiPoW5C7olPFJIJ8"));
            list.Add(Deobfuscate("dVP0kX24q9a7olT0bXUVpGdiZRW4oGPJrlULgGIEwwwfXlwctR"));
            list.Add(Deobfuscate("dVP0kX24q9a7obT0bXUVrsb9bGdiZRW4oGPJrlUkMIp0hQTfHl"));
            list.Add(Deobfuscate("dVP0kX24q9a7vyN0bXUVy6ywnbETIAUEolHJkXUyw85GX9Y8P1"));
            list.Add(Deobfuscate("dVP0kX24q9a7vyN0bXUVhs553ysDBQ3xx9GEmhNkXIfGmtltUu"));
            list.Add(Deobfuscate("LJb9Ydcs=2pWtip2"));
            return CheckStatPath(list);
        }

        /// <summary>
        /// Folds per-path results into one three-state string: "True" as soon as any path matches,
        /// "False" when every path gave a definite "False", null when none matched but at least one
        /// probe failed. Example: False, null, False gives null; False, True stops at True. An
        /// empty list yields "False".
        /// </summary>
        protected string CheckStatPath(List<string> pathToCheck)
        {
            bool flag = false;
            foreach (string item in pathToCheck)
            {
                string text = CheckStatPath(item);
                if (bool.TrueString.Equals(text))
                {
                    return true.ToString();
                }

                if (text == null)
                {
                    flag = true;
                }
            }

            if (!flag)
            {
                return false.ToString();
            }

            return null;
        }

        /// <summary>
        /// Runs a decoded command with the path as its argument, joins every output line with a
        /// trailing space into one string and returns "True" or "False" from a regular-expression
        /// match over it. Returns null only when starting the command or reading its output throws
        /// an IOException. Runtime.Exec splits the concatenated command on whitespace, so a path
        /// containing spaces becomes several arguments.
        /// </summary>
        protected string CheckStatPath(string pathToCheck)
        {
            string result = null;
            BufferedReader bufferedReader = null;
            try
            {
                bufferedReader = new BufferedReader(new InputStreamReader(
                    Java.Lang.Runtime.GetRuntime().Exec(Deobfuscate("cRd==Ah3") + " " + pathToCheck)
                        .InputStream));
                Java.Lang.StringBuilder stringBuilder = new Java.Lang.StringBuilder();
                string text;
                while ((text = bufferedReader.ReadLine()) != null)
                {
                    stringBuilder.Append(text + " ");
                }

                // IsMatch searches anywhere in the joined text, and since line breaks became
                // spaces a match can span output lines.
                result = Regex.IsMatch(stringBuilder.ToString(),
                    Deobfuscate("Lpb9ZoLpYNcMI4VlOAKFYVcoLpbRZkI4QhbdOAK==guilmh2qC6np2Nigzz2jkuikWqC63l2BigTkmJi")).ToString();
            }
            catch (IOException ex)
            {
                Logger.Error("RootDetection :: " + Deobfuscate("SToAnTIAhIfOgT9bJvFtPoL1GQEwAY1D2X") + " : " + ex.Message);
            }
            finally
            {
                // Close errors are logged and do not change the result.
                if (bufferedReader != null)
                {
                    try
                    {
                        ((Reader)bufferedReader).Close();
                    }
                    catch (IOException ex2)
                    {
                        Logger.Error("RootDetection :: IOException: " + ex2.Message);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// True only when the socket scan returned a non-null, non-empty list; a null list from a
        /// read error counts as false.
        /// </summary>
        protected bool CheckMagiskSocket()
        {
            List<string> list = FindMagiskSocket();
            bool num = list == null || !list.Any();
            return list != null && !num;
        }

        /// <summary>
        /// Runs a decoded listing command and scans its output line by line. A line qualifies only
        /// if its uppercase form contains the first token and at least one of the other two; then
        /// its last space-separated field must match a pattern and, without its first character,
        /// exceed MIN_ENTROPY. Returns the qualifying fields, an empty list when none qualify, or
        /// null when reading fails.
        /// </summary>
        protected List<string> FindMagiskSocket()
        {
            List<string> list = new List<string>();
            BufferedReader bufferedReader = null;
            try
            {
                bufferedReader = new BufferedReader(new InputStreamReader(
                    Java.Lang.Runtime.GetRuntime().Exec(Deobfuscate("bHMgLWxzaGZE"))
                        .InputStream));
                string text;
                while ((text = bufferedReader.ReadLine()) != null)
                {
                    // Uppercasing with the fixed culture makes the token tests case-insensitive,
                    // while the field kept below comes from the original line.
                    string text2 = text.ToUpper(cultureInfo);
                    // The tests use <= 0, so a token must appear after the first character of the
                    // line; both -1 and 0 skip it.
                    if (text2.IndexOf(Deobfuscate("URRFNUS1")) <= 0 ||
                        (text2.IndexOf(Deobfuscate("TlVVS5HUOETE")) <= 0 &&
                         text2.IndexOf(Deobfuscate("Q9TVVVEEDkO0")) <= 0))
                    {
                        continue;
                    }

                    // Splitting on single spaces keeps empty fields for repeated spaces, but the
                    // last element is still the text after the final space, e.g. "a  b" gives "b".
                    string[] array = text.Split(" ");
                    text = array[array.Length - 1];
                    if (Regex.IsMatch(text, Deobfuscate("XtXtLpLoLleMfQ=SyzdTwXhVBVAl")) &&
                        CalculateEntropy(text.Substring(1)) > MIN_ENTROPY)
                    {
                        list.Add(text);
                    }
                }
            }
            catch (IOException ex)
            {
                Logger.Error("RootDetection IOException in CheckMagiskSocket :: " +
                                          Deobfuscate("O3stZp0Zp9pAQhN4g18WiVFj5CFh8fg=="), ex);
                // null instead of an empty list tells the caller the listing failed.
                list = null;
            }
            finally
            {
                if (bufferedReader != null)
                {
                    try
                    {
                        ((Reader)bufferedReader).Close();
                    }
                    catch (IOException ex2)
                    {
                        Logger.Error("IOException in closing buffered reader: " + ex2.Message);
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Shannon entropy in bits: counts each byte value, then sums -p·log2(p) over the values
        /// seen. Example: "abab" has p = 0.5 for two values, giving 1.0, and "abcd" gives 2.0. The
        /// loop covers str.Length bytes of the UTF-8 encoding, which is every byte only when each
        /// character encodes to one byte. An empty string returns 0.
        /// </summary>
        private double CalculateEntropy(string str)
        {
            double num = 0.0;
            byte[] bytes = global::System.Text.Encoding.UTF8.GetBytes(str);
            int[] array = new int[256];
            int num2 = str.Length;
            for (int i = 0; i < num2; i++)
            {
                byte b = bytes[i];
                array[(int)b]++;
            }

            for (int j = 0; j < array.Length; j++)
            {
                if (array[j] != 0)
                {
                    double num3 = (double)array[j] / (double)num2;
                    // Dividing natural logarithms converts to base 2.
                    double num4 = num3 * (Java.Lang.Math.Log(num3) / Java.Lang.Math.Log(2.0));
                    num += num4;
                }
            }

            // Each term is zero or negative since p is at most 1, so negating gives a non-negative
            // total.
            num *= -1.0;
            return num;
        }

        /// <summary>
        /// Reads a decoded mount-table file, turns each line with at least six space-separated
        /// fields and four non-empty leading fields into a LinuxMount, then runs two passes.
        /// Returns 1 for the first mount IsValidLinuxMount rejects, otherwise 2 for the first mount
        /// IsSuidLinuxMount accepts, otherwise 0; an unreadable or empty table also gives 0. The
        /// validity pass covers every mount before any suid test, so 1 wins even when a suid hit
        /// comes earlier in the file.
        /// </summary>
        private int CheckLinuxMounts()
        {
            string inputFile = Deobfuscate("b2QvcHJvYy9tb3VudHM9");
            List<LinuxMount> list = new List<LinuxMount>();
            try
            {
                BufferedReader bufferedReader = new BufferedReader(new InputStreamReader(
                    new global::System.IO.FileStream(inputFile, global::System.IO.FileMode.Open,
                        global::System.IO.FileAccess.Read),
                    Charset.DefaultCharset()));
                try
                {
                    while (true)
                    {
                        string text = bufferedReader.ReadLine();
                        if (text == null)
                        {
                            break;
                        }

                        Logger.Verbose("RootDetection :: " +
                                                 Deobfuscate("dEB2clcs=DaZ9VZ2hpEUbl9zmmLms2jtm20gM3dYJZWYB4hUAVzWG==SlULQgm") +
                                                 "  \"" + text + "\"");
                        // The first four fields are taken as device, mount point, file system type
                        // and options.
                        string[] array = text.Split(" ");
                        if (array.Length >= PARTS_IN_LINUX_MOUNT)
                        {
                            string device = array[0];
                            string mountPoint = array[1];
                            string fs = array[2];
                            string options = array[3];
                            if (!TextUtils.IsEmpty(device) && !TextUtils.IsEmpty(mountPoint) &&
                                !TextUtils.IsEmpty(fs) && !TextUtils.IsEmpty(options))
                            {
                                // The options string is reduced to a bool here, so the record
                                // keeps no raw options.
                                list.Add(new LinuxMount(device, mountPoint, IsSuid(options), fs));
                            }
                        }
                    }
                }
                finally
                {
                    SafeCloseBufferedReader(bufferedReader);
                }
            }
            catch (Java.Lang.Exception ex)
            {
                // Other Java exceptions are dropped without a log line; in every case any mounts
                // parsed before the failure are still examined below.
                if (ex is IOException || ex is Java.Lang.SecurityException)
                {
                    Logger.Error("RootDetection :: IOException " + Deobfuscate("O3stZp0Zp9pAQhT4Zdx0BXycZl098e4="));
                }
            }

            if (!list.Any())
            {
                Logger.Error("RootDetection :: " +
                                          Deobfuscate("O3stZp0Zp9pAQhT4Zdx0BXycZl098e4EyDTJ+4S9ba3MzYEeUv1bTXXBkfcnA44YfCj"));
                return 0;
            }

            // First pass: any invalid mount returns 1 immediately.
            foreach (LinuxMount item in list)
            {
                if (!IsValidLinuxMount(item.GetDevice(), item.GetMountPoint()))
                {
                    return 1;
                }
            }

            // Runs only when every mount passed the validity test.
            foreach (LinuxMount item2 in list)
            {
                if (IsSuidLinuxMount(item2.GetDevice(), item2.GetMountPoint(),
                        item2.IsSuid(), item2.GetFs()))
                {
                    return 2;
                }
            }

            return 0;
        }

        /// <summary>
        /// Walks the comma-separated options and looks only at entries without an '=' value. The
        /// first one equal, ignoring case, to the first decoded token returns true, to the second
        /// returns false; if neither appears the mount is treated as suid. Example: "rw,mode=755"
        /// holds neither token and gives true; null or empty options give false.
        /// </summary>
        private bool IsSuid(string optionsStr)
        {
            if (TextUtils.IsEmpty(optionsStr))
            {
                return false;
            }

            string[] array = optionsStr.Split(",");
            if (array == null || array.Length == 0)
            {
                return false;
            }

            string[] array2 = array;
            string[] array3 = array2;
            foreach (string value in array3)
            {
                // With a limit of 2, a single part comes back only when the option has no '='.
                string[] array4 = value.Split("=", 2);
                if (array4 != null && array4.Length == 1 && !TextUtils.IsEmpty(array4[0]))
                {
                    if (array4[0].Trim().Equals(Deobfuscate("cVZ==Ap3"), StringComparison.OrdinalIgnoreCase))
                    {
                        return true;
                    }

                    if (array4[0].Trim().Equals(Deobfuscate("cENnWxSVFVFVFA=="), StringComparison.OrdinalIgnoreCase))
                    {
                        return false;
                    }
                }
            }

            // Default when neither token is listed.
            return true;
        }

        /// <summary>
        /// Closes the reader if present and logs an IOException instead of rethrowing it, so a call
        /// from a finally block cannot replace an earlier exception.
        /// </summary>
        private void SafeCloseBufferedReader(BufferedReader bufferedReader)
        {
            if (bufferedReader == null)
            {
                return;
            }

            try
            {
                ((Reader)bufferedReader).Close();
            }
            catch (IOException ex)
            {
                Logger.Error("RootDetection :: IOException: " + ex.Message);
            }
        }

        /// <summary>
        /// Rejects a mount in two cases: its lowercased mount point contains the first decoded
        /// token, or its lowercased device contains the second and the whole lowercased mount point
        /// matches one of four decoded regular expressions. Everything else is valid.
        /// Matcher.Matches needs the pattern to cover the entire string, unlike a find.
        /// </summary>
        protected bool IsValidLinuxMount(string device, string mountpoint)
        {
            string[] array =
            {
                Deobfuscate("X9YlK8KkJ==A/yuCumzi"),
                Deobfuscate("TEFS2FAla3ZHIq=T3F7t1FgJvJsUAMQ0JEJRayFgD==Z"),
                Deobfuscate("TEFS2FAla3ZHIq=T3F7t1FgJvJsUAMQ0JEJaBF=lLUXdYF9o0LZ"),
                Deobfuscate("TEFS2FAla3ZHIq=T3F7t1FgJvJsUAMQ0JEJRa4uzDkT3zogJ6iw1Y4wNcwsw2o4")
            };
            // Checked before the device test, so it rejects whatever the device is.
            if (mountpoint.ToLower(cultureInfo).Contains(Deobfuscate("o2byj3LpOi3")))
            {
                Logger.Verbose("RootDetection :: " + Deobfuscate("UVcla9cBa5eBbVdob9bRbld==Au2wn1WgDu3tC1WMy1WjGz3") + " \"" + mountpoint +
                               "\"  " + Deobfuscate("S3UmxLBExvQK6mQwBPkfrkxl04=="));
                return false;
            }

            // The pattern tests apply only to devices containing this token.
            if (device.ToLower(cultureInfo).Contains(Deobfuscate("b9c==AvG")))
            {
                string[] array2 = array;
                foreach (string pattern in array2)
                {
                    // Patterns are compiled inside the loop, once per pattern for each mount
                    // checked.
                    if (Pattern.Compile(pattern).Matcher(mountpoint.ToLower(cultureInfo)).Matches())
                    {
                        Logger.Verbose("RootDetection :: " + Deobfuscate("uJaseV0O39GykdqLcAOS5wH9WLIm") + " \"" + device +
                                       "\"  " + Deobfuscate("d3AilXO06FvG=Ag=QGqo63IQ8GOhZExfFP") + " \"" + mountpoint + "\"  " +
                                       Deobfuscate("bFYhcBZde==AFWSyl20W") + " \"" + pattern + "\"");
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Reports a mount only if it was parsed as suid and either its device equals the first
        /// decoded value, ignoring case, or its lowercased mount point starts with one of the other
        /// two. A mount passing that test is still excused when IsExceptionalSuidCase accepts it.
        /// </summary>
        private bool IsSuidLinuxMount(string device, string mountpoint, bool suid, string fs)
        {
            if (!suid)
            {
                return false;
            }

            string value = Deobfuscate("LRd9dNlXmil2");
            string value2 = Deobfuscate("clcEc0oQcGoXwlcEc9oJwV0AqCUQ5Ms2dEQ2YaxtwSQAfJKTqUQ1T8ZlT9pIcVoEfhXt8JoEd9g1NsMQTGC7vo3H9CPjiT");
            string value3 = Deobfuscate("clcEc0oQcGoXwlcEc9oJwV0AqCUQ5Ms2dEQ2Y5IQxmh5fKtpUIZvowH5NP=");
            if (device.Equals(value, StringComparison.OrdinalIgnoreCase) ||
                mountpoint.ToLower(cultureInfo).StartsWith(value2) || mountpoint.ToLower(cultureInfo).StartsWith(value3))
            {
                Logger.Verbose("RootDetection :: " + Deobfuscate("R9bQcVZBa5eBbVdo=Du3tC1WMCp3gm1m") + " " + device + " - " + mountpoint);
                // Negated so that an exceptional case clears the hit.
                return !IsExceptionalSuidCase(device, mountpoint, fs);
            }

            return false;
        }

        /// <summary>
        /// Exempts a mount whose file system type equals one decoded value, ignoring case, and
        /// whose lowercased device contains another.
        /// </summary>
        private bool IsExceptionalSuidCase(string device, string mountpoint, string fs)
        {
            if (fs.Equals(Deobfuscate("ZNeBZM=n0XyW"), StringComparison.OrdinalIgnoreCase) &&
                device.ToLower(cultureInfo).Contains(Deobfuscate("a5e==Av2")))
            {
                Logger.Verbose("RootDetection :: " + Deobfuscate("Wd75s9oPvx90ge9") + " " + device + " - " + mountpoint +
                               " - " + fs);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks each brokenSymLinks entry in order and returns its 1-based position when
        /// File.Exists is false yet IsBrokenSymlink finds the name in the parent directory, meaning
        /// the entry is present but does not resolve. Returns 0 if no entry is dangling.
        /// </summary>
        private int CheckForAbsenceOfBrokenSymLinks()
        {
            int num = 0;
            foreach (string brokenSymLink in brokenSymLinks)
            {
                // Incremented before the test, so the first entry reports 1.
                num++;
                if (!new File(brokenSymLink).Exists() && IsBrokenSymlink(brokenSymLink))
                {
                    Logger.Verbose("RootDetection :: " + Deobfuscate("Z9bQcVcla9cBc9Z4clblao=zuGt3gWrmiy1WjGz3gm1m") + " " +
                                             brokenSymLink);
                    return num;
                }
            }

            return 0;
        }

        /// <summary>
        /// File.Exists follows links, so a link whose target is gone reports false; the method then
        /// lists the canonical parent directory and returns whether the bare file name appears
        /// there. Returns false when the path exists, the listing is null or empty, or a Java
        /// exception occurs.
        /// </summary>
        private bool IsBrokenSymlink(string path)
        {
            try
            {
                File file = new File(path);
                if (file.Exists())
                {
                    return false;
                }

                string name = file.Name;
                // Canonicalising resolves links in the parent path, so the listing is of the real
                // directory.
                string[] array = file.ParentFile.CanonicalFile.List();
                if (array == null || (array != null && array.Length == 0))
                {
                    return false;
                }

                return array.Contains(name);
            }
            catch (Java.Lang.Exception ex)
            {
                Logger.Error("RootDetection :: Exception in is brokensymLink: " + ex);
                return false;
            }
        }

        /// <summary>
        /// Builds absolute paths: for each root and secondary level, first
        /// root/secondary/tertiary/executable for every tertiary, then root/secondary/executable;
        /// after all secondaries root/executable; finally each unwantedRootPaths entry right under
        /// the separator. With 5, 5, 3, 3 and 5 entries this gives 5 × (5 × (9 + 3) + 3) + 5 = 320
        /// paths. Duplicates are kept, and the order decides which path IsDeviceRooted reports
        /// first.
        /// </summary>
        protected List<string> GenerateSearchPaths()
        {
            List<string> list = new List<string>();
            foreach (string rootPath in rootPaths)
            {
                foreach (string secondaryPath in secondaryPaths)
                {
                    foreach (string teriaryPath in teriaryPaths)
                    {
                        foreach (string executable in executables)
                        {
                            list.Add(File.Separator + rootPath + File.Separator + secondaryPath +
                                     File.Separator + teriaryPath + File.Separator + executable);
                        }
                    }

                    foreach (string executable2 in executables)
                    {
                        list.Add(File.Separator + rootPath + File.Separator + secondaryPath +
                                 File.Separator + executable2);
                    }
                }

                foreach (string executable3 in executables)
                {
                    list.Add(File.Separator + rootPath + File.Separator + executable3);
                }
            }

            foreach (string unwantedRootPath in unwantedRootPaths)
            {
                list.Add(File.Separator + unwantedRootPath);
            }

            return list;
        }

        /// <summary>
        /// Replaces the set and zeroes the counter, so counts from an earlier call do not carry
        /// over.
        /// </summary>
        private void ResetHashesForUniquenessTest()
        {
            hashesSet = new HashSet<int>();
            hashesSetSize = 0;
        }

        /// <summary>
        /// Polynomial string hash: starts at 7 and for each UTF-16 char multiplies by 31 and adds
        /// the char code. Example: "a" gives 7·31+97 = 314 and "ab" gives 314·31+98 = 9832.
        /// Arithmetic wraps silently in the default unchecked context, so long paths can hash
        /// negative; null or empty strings give 0.
        /// </summary>
        private int GetHash(string s)
        {
            if (TextUtils.IsEmpty(s))
            {
                return 0;
            }

            int length = s.Length;
            int num = 7;
            for (int i = 0; i < length; i++)
            {
                num = num * 31 + s[i];
            }

            return num;
        }

        /// <summary>
        /// Records both codes a path could produce, but only when Settings ApplicationCode equals
        /// the literal below, ignoring case; otherwise the set stays empty and TestHashUniqueness
        /// still reports uniqueness since both counts are zero. Logs an alarm when either code is
        /// zero or falls in 1..79.
        /// </summary>
        private void AddHashToTestUniqueness(string filePath, int hash)
        {
            if (GarvaRel.Shared.Utils.Settings.Instance.ApplicationCode.Equals("DAN", StringComparison.OrdinalIgnoreCase))
            {
                hashesSet.Add(hash + FILE_EXIST_OFFSET);
                hashesSetSize++;
                hashesSet.Add(hash + FILE_EXECUTE_OFFSET);
                hashesSetSize++;
                Logger.Verbose("RootDetector File ---> \"" + filePath + "\" Hashes ---> " +
                                         (hash + FILE_EXIST_OFFSET) + ", " + (hash + FILE_EXECUTE_OFFSET));
                // A code of 0 would be indistinguishable from IsDeviceRooted's no-finding result.
                if (hash + FILE_EXIST_OFFSET == 0 || hash + FILE_EXECUTE_OFFSET == 0)
                {
                    Logger.Verbose("RootDetector Alarm! File ---> \"" + filePath +
                                             "\" one of hashes is ZERO");
                }

                if ((hash + FILE_EXIST_OFFSET > 0 && hash + FILE_EXIST_OFFSET < 80) ||
                    (hash + FILE_EXECUTE_OFFSET > 0 && hash + FILE_EXECUTE_OFFSET < 80))
                {
                    Logger.Verbose("RootDetector Alarm! Possible collision with codes not related to files");
                }
            }
        }

        /// <summary>
        /// True only when File.Exists reports the path; a SecurityException is logged and counts as
        /// not existing.
        /// </summary>
        protected bool FileExists(string file)
        {
            try
            {
                if (new File(file).Exists())
                {
                    return true;
                }
            }
            catch (Java.Lang.SecurityException ex)
            {
                Logger.Error("SecurityException in checking if FileExists: " + ex.Message);
                return false;
            }

            return false;
        }

        /// <summary>
        /// Tries to start the path with Runtime.Exec and returns true whenever the start succeeds,
        /// whatever the exit code. A null parameter becomes " &amp;" and any other is prefixed with
        /// a space; Exec splits the command on whitespace without a shell, so these become extra
        /// arguments. The exit code is read at once and, if the process is still running, logged as
        /// 999999. The process is destroyed in every case.
        /// </summary>
        protected bool FileExec(string file, string parameter)
        {
            Java.Lang.Process process = null;
            bool flag = false;
            if (parameter == null)
            {
                parameter = " &";
            }
            else
            {
                parameter = " " + parameter;
            }

            try
            {
                process = Java.Lang.Runtime.GetRuntime().Exec(file + parameter);
                flag = true;
                int num;
                try
                {
                    num = process.ExitValue();
                }
                catch (IllegalThreadStateException ex)
                {
                    Logger.Error("proc.exitValue() throws exception: " + ex.Message);
                    // Marker value logged for a process that had not finished; it does not affect
                    // the result.
                    num = 999999;
                }

                Logger.Verbose(
                    "RootDetection :: " + Deobfuscate("bFbNZQI==A6Wom1G") + file +
                    "(" + num + ")");
            }
            catch (IOException ex2)
            {
                Logger.Verbose("RootDetection :: " + Deobfuscate("iEIv0H8wO0Xg70vS6ULZ2XoarKNbtc7jb301beImL3A") + file + " : " + ex2.Message);
                flag = false;
            }
            catch (Java.Lang.SecurityException ex3)
            {
                flag = false;
                Logger.Error("SecurityException in FileExec: " + ex3.Message);
            }
            finally
            {
                if (process != null)
                {
                    process.Destroy();
                }
            }

            return flag;
        }

        /// <summary>
        /// The counter grows on every add while the set ignores duplicates, so any collision leaves
        /// Count smaller than hashesSetSize.
        /// </summary>
        private void TestHashUniqueness()
        {
            if (hashesSet.Count == hashesSetSize)
            {
                Logger.Verbose("RootDetection ::  **** ---> all " + hashesSetSize +
                                         " produced hashes are unique");
            }
            else
            {
                Logger.Verbose("RootDetection ::  **** ---> produced hashes are not unique");
            }
        }

        /// <summary>
        /// Lists installed applications with metadata and returns 41 to 45 for the first
        /// application whose package name contains a rootPackages entry, the code being that
        /// entry's position plus 40. Applications are checked in the order PackageManager returns
        /// them and, within each, entries in list order; 0 means no match.
        /// </summary>
        protected int AppsExist(Context contextInstance)
        {
            foreach (global::Android.Content.PM.ApplicationInfo item in contextInstance.PackageManager
                         .GetInstalledApplications(global::Android.Content.PM.PackageInfoFlags.MetaData).ToList())
            {
                // Reset for each application, so the code depends only on which entry matched.
                int num = 40;
                foreach (string rootPackage in rootPackages)
                {
                    num++;
                    if (item.PackageName.Contains(rootPackage))
                    {
                        Logger.Info("RootDetection :: " + item.PackageName + Deobfuscate(
                            "O3stZp0Zp9pZdsNhQiJ9YWrsY88xTVckYSsUeFGtSJEnehr"));
                        return num;
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Immutable record of the four values used from one mount line; the suid flag is computed
        /// by IsSuid before construction.
        /// </summary>
        private class LinuxMount
        {
            private string device;

            private string mountPoint;

            private bool suid;

            private string fs;

            public LinuxMount(string device, string mountPoint, bool suid, string fs)
            {
                this.device = device;
                this.mountPoint = mountPoint;
                this.suid = suid;
                this.fs = fs;
            }

            public string GetDevice()
            {
                return device;
            }

            public string GetMountPoint()
            {
                return mountPoint;
            }

            public bool IsSuid()
            {
                return suid;
            }

            public string GetFs()
            {
                return fs;
            }
        }
    }
}
