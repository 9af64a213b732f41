using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Calnorel.Egaiska.Client.Properties;
using Calnorel.Egaiska.Client.ServiceUtm;

namespace Calnorel.Egaiska.Client.Logger
{
    /// <summary>
    /// Class for logging.
    /// Selection events for logging. Selected events = "OptionForSaveByLevelofLogging" = TRUE.
    /// By Default Events = TRUE.
    /// </summary>
    public static class LoggerService
    {
        /// <summary>
        /// Every level starts enabled. WriteLog indexes this map directly, so a level missing from
        /// a replacement map throws KeyNotFoundException.
        /// </summary>
        private static Dictionary<LevelOfLogging, bool> _optionForSaveByLevelofLogging = new Dictionary<LevelOfLogging, bool>
        {
            { LevelOfLogging.Debug, true },
            { LevelOfLogging.Info, true },
            { LevelOfLogging.Warn, true },
            { LevelOfLogging.Error, true },
            { LevelOfLogging.Fatal, true },

        };

        public static Dictionary<LevelOfLogging, bool> OptionForSaveByLevelofLogging { 
            get => _optionForSaveByLevelofLogging;
            set => _optionForSaveByLevelofLogging = value; }

        private const int _defaultStackframe = 1;

        
        /// <summary>
        /// Send log to server (write to file on failure)
        /// </summary>
        public static void WriteLog(string textLog, int stackFrame = _defaultStackframe)
        {
            // Adding one to the frame skips this overload. The StackFrame then still names the
            // method that called the public WriteLog.
            WriteLog(textLog, LevelOfLogging.Info, null, stackFrame + 1);
        }

        /// <summary>
        /// Send log to server (write to file on failure)
        /// </summary>
        public static void WriteLog(Exception ex, int stackFrame = _defaultStackframe)
        {
            // Only the exception message is logged; the stack trace and inner exceptions are
            // dropped.
            WriteLog(ex.Message, LevelOfLogging.Error, null, stackFrame + 1);
        }

        /// <summary>
        /// Send log to server (write to file on failure)
        /// </summary>
        public static void WriteLog(string textLog, LevelOfLogging levelOfLogging, int stackFrame = _defaultStackframe)
        {
            WriteLog(textLog, levelOfLogging, null, stackFrame + 1);
        }

        /// <summary>
        /// Send log to server (write to file on failure)
        /// </summary>
        public static void WriteLog(string textLog, LevelOfLogging levelOfLogging, int? companyId, int stackFrame = _defaultStackframe)
        {
            // Disabled levels return before the stack walk and the server call.
            if (OptionForSaveByLevelofLogging[levelOfLogging]==false)
            {
                return;
            }

            // The frame counts up from this method. Frame 1 is its direct caller, so every
            // forwarding overload must add one.
            var method = new StackFrame(stackFrame).GetMethod();

            try
            {
                var log = new LogVm
                {
                    CreatedOn = DateTime.Now,
                    TextLog = textLog,
                    LevelOfLogging = levelOfLogging.ToString(),
                    FullNameMethod = method.ReflectedType?.FullName + "." + method.Name,
                    Company = companyId.HasValue ? Program.Utm.GetCompanyInfo(companyId.Value) : null
                };

                Program.Utm.CreateLog(log);
            }
            catch (Exception e)
            {
                // If sending fails, the original log text goes to the file under the caller's
                // frame, followed by the failure message, for which the file writer's default
                // frame names this method as the source.
                WriteLogToFile(textLog, levelOfLogging, stackFrame + 1);
                WriteLogToFile(e.Message, LevelOfLogging.Error);
            }
        }

        /// <summary>
        /// Write log to file
        /// </summary>
        public static void WriteLogToFile(string textLog, LevelOfLogging levelOfLogging, int stackFrame = _defaultStackframe)
        {
            // Every failure, including a bad path, is swallowed so logging can never throw into
            // the caller.
            try
            {
                var method = new StackFrame(stackFrame).GetMethod();
                // Every line says "Error in" whatever the level. It uses DeclaringType, whereas
                // WriteLog uses ReflectedType.
                var logMessage = $"{DateTime.Now}: Error in {method.DeclaringType?.FullName + "." + method.Name}. '{levelOfLogging}' '{textLog}'";
                File.AppendAllText(Settings.Default.LogPath, logMessage + Environment.NewLine);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Get logs from https server by filter (selected level of logging and company id)
        /// </summary>
        public static ICollection<LogVm> GetLogsByLevelOfLogging(int companyId, string[] levelOfLogging)
        {
            return Program.Utm.GetLogsForCompanyByLevelOfLogging(companyId, levelOfLogging);
        }

        /// <summary>
        /// Get logs from https server by filter (period and company id)
        /// </summary>
        public static ICollection<LogVm> GetLogsForPeriod(DateTime start, DateTime end, int companyId)
        {
            return Program.Utm.GetLogsForPeriod(start, end, companyId);
        }

        /// <summary>
        /// Delete old logs from https server. (Old logs is more than X days (define X in settings))
        /// </summary>
        public static void DeleteOutdatedLogs()
        {
            Program.Utm.DeleteOutdatedLogs(Settings.Default.Rotation);
        }

        /// <summary>
        /// Get count recorsds is database for filter .
        /// Selected level of logging and company id
        /// </summary>
        public static int GetCount(string[] filter, int companyId)
        {
            return Program.Utm.GetLogsCount(filter, companyId);
        }

        /// <summary>
        /// Get count recorsds is database for filter .
        /// Selected period (start and end dates) and company id
        /// </summary>
        public static int GetCount(DateTime start, DateTime end, int? companyId)
        {
            return Program.Utm.GetLogsCountByPeriod(start, end, companyId);
        }

        /// <summary>
        /// Get count recorsds is database for filter .
        /// Selected period (start and end dates) and level of logging
        /// </summary>
        public static int GetCount(DateTime start, DateTime end, string[] levels)
        {
            return Program.Utm.GetLogsCountByPeriodAndLevel(start, end, levels);
        }

        //Dynamic loading

        /// <summary>
        /// Get logs from https server by filter (selected level of logging and company id) with limitation for Data Grid View
        /// </summary>
        public static ICollection<LogVm> GetLogsForCompanyByLevelOfLogging(int skip, int take, int companyId, string[] levelOfLogging)
        {
            return Program.Utm.GetLogsForCompanyByLevelOfLoggingPage(skip, take, companyId, levelOfLogging);
        }

        /// <summary>
        /// Get logs from https server by filter (period and company id) with limitation for Data Grid View
        /// </summary>
        public static ICollection<LogVm> GetLogsForPeriod(int skip, int take, DateTime start, DateTime end, int? companyId)
        {
            return Program.Utm.GetLogsForPeriodPage(skip, take, start, end, companyId);
        }

        /// <summary>
        /// Get logs from https server taking into account: filter by level of logging and dates
        /// </summary>
        public static ICollection<LogVm> GetLogsForPeriodAndLevel(int skip, int take, DateTime start, DateTime end, string[] levelOfLogging, int? companyId)
        {
            return Program.Utm.GetLogsForPeriodAndLevel(skip, take, start, end, levelOfLogging, companyId);
        }

        /// <summary>
        /// Get directory path
        /// </summary>
        public static string GetDataDirectoryPath()
        {
            // An empty path is returned before the server client exists.
            if (Program.Utm == null)
            {
                return "";
            }
            return Program.Utm.GetDataDirectoryPath();
        }
    }
}
