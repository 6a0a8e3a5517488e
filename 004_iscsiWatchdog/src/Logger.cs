/*
 * Writes timestamped lines to rotating log files and echoes each line to the console. Every public
 * overload passes its arguments to the four-argument log, which does all its work under one lock.
 * When there is no open writer, or the next line would push the current file past 5 MiB, log
 * creates the directory and lists the existing log files by the timestamps in their names. It then
 * opens a new file and deletes the oldest files beyond five. s_currentDataSize and m_logWriter
 * hold the state of the current file between calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;

namespace iscsiWatchdog
{
    /// <summary>
    /// Static, process-wide logger that writes rotating files under
    /// CommonApplicationData\Ixdalin\DivarIP\log. All writes are serialized by m_lockobject.
    /// </summary>
    class Logger
    {
        /// <summary>
        /// Each line shows the level by name in brackets, e.g. [Warning], after the timestamp.
        /// </summary>
        public enum LogType
        {
            Debug = 0,
            Info = 1,
            Warning = 2,
            Error = 3,
        }
    
        /// <summary>
        /// Once the writer is null, the next log call opens a new file, because log treats a null
        /// writer as the cue to rotate.
        /// </summary>
        static public void Close()
        {
            if (m_logWriter != null)
            {
                m_logWriter.Close();
                m_logWriter = null;
            }
        }

        static public void log(string message)
        {
            log(LogType.Debug, null, message, false);
        }

        static public void log(string context, string message)
        {
            log(LogType.Debug, context, message, false);
        }

        static public void log(LogType type, string message)
        {
            log(type, null, message, false);
        }

        static public void forceLog(string message)
        {
            log(LogType.Debug, null, message, true);
        }

        static public void forceLog(string context, string message)
        {
            log(LogType.Debug, context, message, true);
        }

        static public void forceLog(LogType type, string message)
        {
            log(type, null, message, true);
        }

        /// <summary>
        /// CreateDirectory also succeeds when the folder already exists. Any exception gives false,
        /// and log then reports to stderr and drops the line.
        /// </summary>
        static private bool createLogDirectory(string logFileLocation)
        {
            try
            {
                System.IO.Directory.CreateDirectory(logFileLocation);
            }
            catch (Exception) { return false; }
            return true;
        }

        /// <summary>
        /// Closes any open writer, then tries up to c_maxOpenTries times, 500 ms apart, to open the
        /// file, while the caller holds the lock. If it never opens, the writer stays null, so the
        /// line is lost and the next log call tries again. Both callers pass append false, so a
        /// file with the same name is overwritten. The header line holds the time, [Info] and the
        /// assembly version.
        /// </summary>
        static private void createLogFile(string logFileName, bool append)
        {
            if(m_logWriter != null)
            {
                m_logWriter.Close();
                m_logWriter = null;
            }
            bool retry = true;
            int tries = 0;
            while(retry && tries++ < c_maxOpenTries)
            {
                try
                {
                    m_logWriter = new StreamWriter(logFileName, append);
                    retry = false;
                    string now = String.Format("{0};[{1}];{2}",
                        DateTime.Now.ToString(), LogType.Info,
                        Assembly.GetExecutingAssembly().GetName().Version.ToString());
                    m_logWriter.WriteLine(now);
                }
                catch
                {
                    System.Threading.Thread.Sleep(500);
                }
            }
        }

        /// <summary>
        /// The location must already end with a slash. The name is the location, then the time in
        /// the fixed 19-character pattern, then the suffix. log parses that layout back when it
        /// scans the folder.
        /// </summary>
        static private string getLogFileString(string logFileLocation, DateTime dt)
        {
            return logFileLocation + dt.ToString(c_dateTimeString) + c_logFileSuffix;
        }

        /// <summary>
        /// The line has the form time;[Type];context;message, and the context part is left out when
        /// context is null. With type Info, no context and message "hi", that is 19+1+6+1+2 = 29
        /// characters, counted as 31.
        /// </summary>
        static public void log(LogType type, string context, string message, bool force)
        {
            lock (m_lockobject)
            {
                DateTime now = System.DateTime.Now;
                string logString = String.Format("{0};[{1}];{2}{3}",
                    now.ToString(c_dateTimeString), type.ToString(),
                    context == null ? "" : context + ";", message);
                // The 2 extra characters cover the line break WriteLine adds. The count is in
                // characters, not bytes, and the header line of a new file is not counted.
                int logStringLength = logString.Length + 2;
                // Rotation happens on the first call after start or after Close, or when the
                // current total plus this line would exceed 5,242,880.
                if (m_logWriter == null || s_currentDataSize + logStringLength > c_maxFileSize)
                {
                    string logFileLocation = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                        + "\\Ixdalin\\DivarIP\\log";
                    // The path is turned into forward slashes with no trailing slash before the
                    // directory is created. The slash is added back afterwards so that file names
                    // can be appended.
                    logFileLocation = logFileLocation.Replace('\\', '/');
                    if (logFileLocation.EndsWith("/"))
                    {
                        logFileLocation = logFileLocation.Substring(0, logFileLocation.Length - 1);
                    }
                    if (!createLogDirectory(logFileLocation))
                    {
                        Console.Error.WriteLine("Cannot write to log directory {0}", logFileLocation);
                        return;
                    }
                    logFileLocation += "/";

                    System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(logFileLocation);
                    System.IO.FileInfo[] files = dir.GetFiles();
                    DateTime tmpTime;
                    List<DateTime> logFilesInTime = new List<DateTime>();
                    foreach (System.IO.FileInfo file in files)
                    {
                        // The suffix test runs first and guarantees the name has at least 26
                        // characters, so Substring can always take the 19-character prefix. Files
                        // whose prefix does not parse in the exact pattern are ignored and never
                        // deleted.
                        if (file.Name.EndsWith(c_logFileSuffix)
                            && DateTime.TryParseExact(file.Name.Substring(0, c_dateTimeString.Length),
                                                      c_dateTimeString,
                                                      c_enUs,
                                                      System.Globalization.DateTimeStyles.None,
                                                      out tmpTime))
                        {
                            logFilesInTime.Add(tmpTime);
                        }
                    }

                    string fileName = getLogFileString(logFileLocation, now);
                    // The new file's time is added to the list by hand because the listing was
                    // read before the file existed. The count of five therefore includes it.
                    if (m_logWriter == null)
                    {
                        s_currentDataSize = 0;
                        createLogFile(fileName, false);
                        logFilesInTime.Add(now);
                    }
                    else if (s_currentDataSize + logStringLength > c_maxFileSize)
                    {
                        s_currentDataSize = 0;
                        createLogFile(fileName, false);
                        logFilesInTime.Add(now);
                    }

                    // Keeps at most 5 files by deleting from the front of the list, oldest first: a
                    // folder's listing is not in name order on every file system. A failed delete
                    // is ignored, and the entry is still dropped.
                    logFilesInTime.Sort();
                    while (logFilesInTime.Count > c_maxFileCount)
                    {
                        fileName = getLogFileString(logFileLocation, logFilesInTime[0]);
                        logFilesInTime.RemoveAt(0);
                        try
                        {
                            System.IO.File.Delete(fileName);
                        }
                        catch { }
                    }
                }

                // Any exception here is swallowed, so logging never throws to the caller. The size
                // grows only after the write and flush succeed.
                try
                {
                    Console.WriteLine("#####" + logString + "#####");
                    m_logWriter.WriteLine(logString);
                    m_logWriter.Flush();
                    s_currentDataSize += logStringLength;
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Shared by all threads and changed only by log and Close.
        /// </summary>
        static private StreamWriter m_logWriter = null;
        static private object m_lockobject = new object();
        /// <summary>
        /// This limit is compared against the character count in s_currentDataSize.
        /// </summary>
        private const int c_maxFileSize = 1024 * 1024 * 5;
        private const int c_maxFileCount = 5;
        private const int c_maxOpenTries = 10;
        /// <summary>
        /// This value is reset to 0 right before each new file is opened.
        /// </summary>
        static private long s_currentDataSize = 0;
        /// <summary>
        /// This culture is used only to parse the timestamps back out of file names.
        /// </summary>
        static private System.Globalization.CultureInfo c_enUs = new System.Globalization.CultureInfo("en-US");
        /// <summary>
        /// The pattern is fixed width, with dashes and an underscore, so it is usable in file names
        /// and gives a constant 19-character prefix.
        /// </summary>
        private const string c_dateTimeString = "yyyy-MM-dd_HH-mm-ss";
        private const string c_logFileSuffix = "_iscsiWatchdog_Service.log";
    }
}
