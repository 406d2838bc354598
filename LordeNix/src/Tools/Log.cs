/*
 * Keeps one dated, appended log file per directory and header pair, and hands out shared instances
 * through CreateLog. The constructor and each logAdd call run CheckLogDate, which switches to a
 * new file when the calendar day changes and then deletes files older than the keep-days limit.
 * Inside the same lock, CheckLogSize restarts the current file when it passes the megabyte cap.
 * The hex variants format their data as text and pass it to the main logAdd, which filters by
 * level, locks, checks date and size, then writes and flushes one line.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace LordeNix.Tools {
    public class Log {
        public const int LOG_LEVEL0 = 0;
        public const int LOG_LEVEL1 = 1;
        public const int LOG_LEVEL2 = 2;
        public const int LOG_LEVEL3 = 3;
        public const int LOG_LEVEL4 = 4;
        public const int LOG_LEVEL5 = 5;
        
        /// <summary>
        /// Maps the key "path\header", built from the path as given, to its instance; shared by
        /// every caller of CreateLog.
        /// </summary>
        private static Dictionary<string, Log> _logDictionary = new Dictionary<string, Log>();
                
        private string _logPath = null;
        private string _logFileHeader = null;
        private int _logFileALiveDays = 0;
        private int _logFileLevel= 0;
        private int _logMaxSize = 0;
        /// <summary>
        /// Cap in bytes derived from the megabyte setting, e.g. 5 gives 5 * 1024 * 1024 = 5242880;
        /// zero or less turns off size checks.
        /// </summary>
        private int _logMaxSizeInByte = 0;
          
        private StreamWriter _log = null;
        private DateTime _logDate;
        private String _logFileName = null;
  
        /// <summary>
        /// Per-instance lock, so writers to different logs do not block one another.
        /// </summary>
        private object _lockObject = null;

        // Synchronized: one thread at a time looks up and adds, so each path and header gets one
        // instance.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static Log CreateLog(string LogPath, string LogFileHeader, int LogFileALiveDays, int LogFileLevel, int LogMaxSize) {
            string idx = string.Format("{0}\\{1}", LogPath, LogFileHeader);
            Log l = null;
            try {
                // A missing key throws, and the empty catch turns that into a null result, so a
                // new instance is built below.
                l = _logDictionary[idx];
            }
            catch {
            }

            if (null != l)
                return l;

            l = new Log(LogPath, LogFileHeader, LogFileALiveDays, LogFileLevel, LogMaxSize);
            if (null == l)
                return null;

            _logDictionary.Add(idx, l);
            return l;
        }

        private Log(string LogPath, string LogFileHeader, int LogFileALiveDays, int LogFileLevel, int LogMaxSize) {
            // Adds a trailing backslash if missing, because file names are built by plain
            // concatenation of path and header.
            if ('\\' == LogPath[LogPath.Length - 1])
                _logPath = LogPath;
            else
                _logPath = LogPath + "\\";

            _logFileHeader = LogFileHeader;
            _logFileALiveDays = LogFileALiveDays;
            _logFileLevel = LogFileLevel;
            _logMaxSize = LogMaxSize;
            // Derived from _logMaxSize and never recomputed later.
            _logMaxSizeInByte = _logMaxSize * 1024 * 1024;

            _lockObject = new object();

            // Sets the date to a sentinel that never matches today, so CheckLogDate below always
            // opens a file and runs cleanup.
            _logDate = new DateTime(1900, 01, 01);
            CheckLogDate();
        }

        public void logAdd(string logHead, string logMsg) {
            // Uses the highest level, so the message passes any threshold from LOG_LEVEL0 to
            // LOG_LEVEL5.
            logAdd(logHead, logMsg, LOG_LEVEL5);
        }

        public void logAddHex(string logHead, string logMsg, int logLevel, Encoding encoding) {
            byte[] ss = encoding.GetBytes(logMsg);
            StringWriter s = new StringWriter();
            foreach (byte c in ss) {
                // Each byte becomes two uppercase hex digits plus a space, e.g. "AB" in ASCII
                // gives "41 42 ".
                s.Write("{0:X2} ", c);
            }
            logAdd(logHead, s.ToString(), logLevel);
        }

        public void logAddHex(string logHead, Stream logStream, int logLevel) {
            if (logStream == null || logStream.Length < 1)
                return;
            byte[] ss = new byte[logStream.Length];
            // Rewinds to the start, so the whole stream is logged whatever its position was, and
            // the stream is left at its end.
            logStream.Position = 0;
            logStream.Read(ss, 0, ss.Length);
            StringWriter s = new StringWriter();
            foreach (byte c in ss) {
                s.Write("{0:X2} ", c);
            }
            logAdd(logHead, s.ToString(), logLevel);
        }
        
        public void logAdd(string logHead, string logMsg, int logLevel) {
            // Higher numbers are more important: a message is dropped when its level is below the
            // configured one.
            if (logLevel < _logFileLevel)
                return;

            lock (_lockObject) {
                // The date check comes before the size check so a size check never acts on the
                // previous day's file.
                CheckLogDate();
                CheckLogSize();  
                if (null == _log)
                    return;
                // Writes one line as "[time level=N][head][message]", with the time in the current
                // culture's long time pattern.
                _log.WriteLine("[{0} level={1}][{2}][{3}]",
                    System.DateTime.Now.ToString("T"),
                    logLevel,
                    logHead,
                    logMsg);
                _log.Flush();
            }
        }

        private void CheckLogDate() {
            DateTime now = System.DateTime.Now;            
            
            // Only the date part is compared, so the file changes at midnight, not after 24 hours
            // from opening.
            if (now.Year == _logDate.Year && now.Month == _logDate.Month && now.Day == _logDate.Day)
                return;

            if (null != _log) {
                _log.Close();
                _log = null;
            }
            _logDate = new DateTime(now.Year, now.Month, now.Day);
            CreateLogFile();

            // Cleanup runs after the new file exists and uses the new _logDate, once per day
            // change per instance.
            CleanOldLogFile();
        }

        private string GenerateLogFileName(DateTime logDate) {
            // Produces "<path><header>_yyyyMMdd.log", a layout that IsOldLogFile relies on to read
            // the date back.
            return string.Format("{0}{1}_{2}.log", _logPath, _logFileHeader, logDate.ToString("yyyyMMdd"));
        }

        private bool CreateLogFile() {
            _logFileName = GenerateLogFileName(_logDate);
            CheckLogPath();
            // Opens in append mode, so reopening on the same day continues the existing file after
            // a new start banner.
            _log = new StreamWriter(_logFileName, true, Encoding.Default);
            if (null == _log)
                return false;

            _log.WriteLine("=================================LogStart======================================");
            _log.Flush();
            return true;
        }
        
        private void CleanOldLogFile() {
            DirectoryInfo di = new DirectoryInfo(_logPath);
            if (di == null || false == di.Exists)
                return;

            FileSystemInfo[] fiList = di.GetFileSystemInfos();
            // Only plain files directly in the log directory are considered; subdirectories are
            // skipped by the FileInfo cast.
            for (int i = 0; i < fiList.Length; i ++) {
                FileInfo fi = fiList[i] as FileInfo;
                if (null != fi) {
                    if (IsOldLogFile(fi.Name)) {
                        File.Delete(fi.FullName);
                    }
                }
            }
        }

        private bool IsOldLogFile(string logFileName) {
            if (!(_logFileALiveDays > 0))
                return false;

            if (!logFileName.StartsWith(_logFileHeader))
                return false;
            // 13 counts the "_" separator, eight date digits and ".log", so shorter names cannot
            // hold a date.
            if (logFileName.Length < _logFileHeader.Length + 13)
                return false;
            // Skips the separator and takes the eight yyyyMMdd characters.
            string logDate = logFileName.Substring(_logFileHeader.Length + 1,8);
            DateTime logFileDate;
            // A file that starts with the header but has no date in the date position is not
            // one of these logs, and is kept.
            try {
                int year = Convert.ToInt32(logDate.Substring(0,4));
                int month = Convert.ToInt32(logDate.Substring(4,2));
                int day = Convert.ToInt32(logDate.Substring(6,2));
                logFileDate = new DateTime(year, month, day);
            }
            catch {
                return false;
            }
            // With a limit of 7, a file dated 7 days before today is kept and one dated 8 days
            // before is deleted.
            if ((_logDate - logFileDate).Days > _logFileALiveDays)
                return true;

            return false;
        }

        private void CheckLogPath() {
            int pos = 0;
            String subPath = "";
            // Creates each prefix ending in a backslash in turn, e.g. "C:\a\b\" checks "C:\", then
            // "C:\a\", then "C:\a\b\".
            while( ( pos = _logPath.IndexOf('\\', pos) ) != -1 )
            {
                pos ++;
                subPath = _logPath.Substring(0, pos );
                if(!Directory.Exists(subPath)) Directory.CreateDirectory( subPath );
            }
        }
        
        private void CheckLogSize() {
            if (!(_logMaxSizeInByte > 0))
                return;
            if (null == _log || _logFileName.Length <= 0)
                return;

            FileInfo f = new FileInfo(_logFileName);
            if (null == f)
                return;
            // Over the cap, the file is closed, deleted and reopened under the same name with a
            // fresh banner, so that day's earlier lines are removed.
            if (f.Length > _logMaxSizeInByte) {
                _log.Close();
                _log = null;

                File.Delete(_logFileName);
                CreateLogFile();
            }
        }
    }
}
