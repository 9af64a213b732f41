using Calnorel.Egaiska.ServiceUtm.Services.CompanyInfos;
using Calnorel.Egaiska.ServiceUtm.ViewModel;
using DataService.Data;
using DataService.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calnorel.Egaiska.ServiceUtm.Services
{

    /// <summary>
    /// Сервис управления логированием.
    /// </summary>
    public class LogsService
    {
        #region Создание
        /// <summary>
        /// Создание данных для логов.
        /// </summary>
        /// <param name="log">Данные.</param>
        /// <returns>Созданные данные.</returns>
        internal static Log Create(LogVm log)
        {
            // Each call opens and disposes its own Repository, so the returned Log is detached
            // once the method exits.
            using (var repo = new Repository())
            {
                var logM = new Log();
                // Map fills logM in place and returns the same instance, so the Id that
                // SaveChanges generates is visible through logM.
                repo.Logs.Add(Map(log, logM, repo));
                repo.SaveChanges();
                return logM;
            }
        }
        #endregion

        #region Удаление
        /// <summary>
        /// Удаление.
        /// </summary>
        /// <param name="id">Id лога.</param>
        internal static void Delete(int id)
        {
            using (var repo = new Repository())
            {
                // SingleOrDefault throws if more than one row has this Id and returns null if none
                // does.
                var log = repo.Logs.SingleOrDefault(x => x.Id == id);
                if (log == null)
                {
                    // An unknown id is a silent no-op, so deleting twice does not throw.
                    return;
                }
                repo.Logs.Remove(log);
                repo.SaveChanges();
            }
        }

        /// <summary>
        /// Ротация логографирования.
        /// </summary>
        /// <param name="rotate">Значение ротации в днях.</param>
        internal static void DeleteOutdatedLogs(int rotate)
        {
            using (var repo = new Repository())
            {
                // rotate is in days before the local current time. For example, rotate = 30 on the
                // 31st removes everything created before the 1st at the same time of day. A
                // negative rotate moves the cutoff into the future and removes every log.
                var rotateDay = DateTime.Now.AddDays(rotate * -1);
                // The rows are loaded into memory before RemoveRange, so a large backlog is held
                // in full and deleted in one SaveChanges.
                var logs = repo.Logs.Where(x => x.CreatedOn < rotateDay).ToList();
                repo.Logs.RemoveRange(logs);
                repo.SaveChanges();
            }
        }
        #endregion

        #region Информация
        /// <summary>
        /// Получение всех логов компании.
        /// </summary>
        /// <param name="companyId">Id компании.</param>
        /// <returns>Логи компании.</returns>
        public static ICollection<Log> GetLogsForCompany(int companyId)
        {
            using (var repo = new Repository())
            {
                // The comparison on Company.Id is translated to SQL, so logs without a company
                // never match.
                return repo.Logs.Where(x => x.Company.Id == companyId).ToList();
            }
        }

        /// <summary>
        /// Получение фильтра логов за период.
        /// </summary>
        /// <param name="start">Начало.</param>
        /// <param name="end">Окончание.</param>
        /// <param name="companyId">Id компании.</param>
        /// <returns>Логи за период.</returns>
        public static ICollection<Log> GetLogsForPeriod(DateTime start, DateTime end, int? companyId)
        {
            using (var repo = new Repository())
            {
                List<Log> logs;
                // The company filter runs in the database, but the date filter on the next line
                // runs in memory over every log of the company.
                logs = repo.Logs.Where(x => x.Company.Id == companyId).ToList();
                logs = logs.Where(x => x.CreatedOn >= start && x.CreatedOn <= end).ToList();

                // Company is reassigned in memory only when an id was given. No SaveChanges
                // follows, so these assignments never reach the database.
                if (companyId.HasValue)
                {
                    var company = CompanyInfoService.GetCompanyInfo(companyId.Value);

                    foreach (var log in logs)
                    {
                        log.Company = company;
                    }
                }

                return logs;
            }
        }

        /// <summary>
        /// Получение логов.
        /// </summary>
        /// <param name="skip">Сколько.</param>
        /// <param name="take">Сколько взять.</param>
        /// <param name="start">Начало.</param>
        /// <param name="end">Окончание.</param>
        /// <param name="companyId">Id компании.</param>
        /// <returns>Логи.</returns>
        public static ICollection<Log> GetLogsForPeriod(int skip, int take, DateTime start, DateTime end,
            int? companyId)
        {
            using (var repo = new Repository())
            {
                if (companyId.HasValue)
                {
                    // Both branches call the same overload. Paging happens in memory after the
                    // full period has been loaded, so skip and take do not reduce the database
                    // read.
                    var logs = GetLogsForPeriod(start, end, companyId.Value);
                    return logs.Skip(skip).Take(take).ToList();
                }
                else
                {
                    var logs = GetLogsForPeriod(start, end, null);
                    return logs.Skip(skip).Take(take).ToList();
                }
            }
        }

        /// <summary>
        /// Получения логов за период и уровня логографирования.
        /// </summary>
        /// <param name="skip">Сколько.</param>
        /// <param name="take">Сколько взять.</param>
        /// <param name="start">Начало.</param>
        /// <param name="end">Окончание.</param>
        /// <param name="levelOfLogging">Уровень логографирования.</param>
        /// <param name="companyId">Id компании.</param>
        /// <returns>Логи.</returns>
        public static ICollection<Log> GetLogsForPeriodAndLevel(int skip, int take, DateTime start, DateTime end,
            string[] levelOfLogging, int? companyId)
        {
            using (var repo = new Repository())
            {
                if (!companyId.HasValue)
                {
                    // Without companyId, only logs with no company are returned, not logs of all
                    // companies. skip and take are applied in memory in both branches.
                    return repo.Logs.Where(x => x.Company == null && x.CreatedOn >= start && x.CreatedOn <= end
                    && levelOfLogging.Contains(x.LevelOfLogging)).ToList().Skip(skip).Take(take).ToList();
                }
                else
                {
                    // levelOfLogging must not be null, because Contains over the array is
                    // translated to an SQL IN list. An empty array matches nothing.
                    return repo.Logs.Where(x => x.Company.Id == companyId && x.CreatedOn >= start
                    && x.CreatedOn <= end && levelOfLogging.Contains(x.LevelOfLogging)).ToList().Skip(skip).Take(take).ToList();
                }
            }
        }

        /// <summary> 
        /// Получение логов по уровню логографирования
        /// </summary>
        /// <param name="companyId">Id компании.</param>
        /// <param name="levelOfLogging">Уровень логографирования.</param>
        /// <returns>Логи.</returns>
        public static ICollection<Log> GetLogsForCompanyByLevelOfLogging(int companyId, string[] levelOfLogging)
        {
            using (var repo = new Repository())
            {
                // The company is fetched before the query so it can be attached to each result
                // after the context is gone.
                var company = CompanyInfoService.GetCompanyInfo(companyId);
                var logs = repo.Logs.Where(x => x.Company.Id == companyId &&
                    levelOfLogging.Contains(x.LevelOfLogging)).ToList();
               
                foreach (var log in logs)
                {
                    log.Company = company;
                }
                return logs;
            }
        }

        /// <summary> 
        /// Получение логов по уровню логографирования для пагинации
        /// </summary>
        /// <param name="skip">Сколько.</param>
        /// <param name="take">Сколько взять.</param>
        /// <param name="companyId">Id компании.</param>
        /// <param name="levelOfLogging">Уровень логографирования.</param>
        /// <returns>Логи.</returns>
        public static ICollection<Log> GetLogsForCompanyByLevelOfLogging(int skip, int take, int companyId, string[] levelOfLogging)
        {
            using (var repo = new Repository())
            {
                var company = CompanyInfoService.GetCompanyInfo(companyId);
                // The first ToList materialises every matching log. Skip and Take are then applied
                // in memory with no explicit ordering, so page contents follow whatever order the
                // database returned.
                var logs = repo.Logs.Where(x => x.Company.Id == companyId && 
                    levelOfLogging.Contains(x.LevelOfLogging)).ToList().Skip(skip).Take(take).ToList();
                foreach (var log in logs)
                {
                    log.Company = company;
                }
                return logs;
            }
        }

        /// <summary>
        /// Получение количества логов компании по уровню логографирования.
        /// </summary>
        /// <param name="filter">Фильтрация.</param>
        /// <param name="companyId">Id компании.</param>
        internal static int GetLogsCount(string[] filter, int companyId)
        {
            using (var repo = new Repository())
            {
                // filter becomes an SQL IN list. An empty array gives a count of 0.
                return repo.Logs.Count(x => x.Company.Id == companyId && filter.Contains(x.LevelOfLogging));
            }
        }

        /// <summary>
        /// Получение количества логов компании за указанный период.
        /// </summary>
        internal static int GetLogsCount(DateTime start, DateTime end, int? companyId)
        {
            using (var repo = new Repository())
            {
                if (companyId.HasValue)
                {
                    return repo.Logs.Count(x => x.Company.Id == companyId && x.CreatedOn >= start && x.CreatedOn <= end);
                }
                else
                {
                    // With companyId null, only logs without a company are counted. This matches
                    // the null branch of GetLogsForPeriodAndLevel.
                    return repo.Logs.Count(x => x.Company == null && x.CreatedOn >= start && x.CreatedOn <= end);
                }
            }
        }

        /// <summary>
        /// Получение количества согласно фильтрации.
        /// </summary>
        internal static int GetLogsCount(DateTime start, DateTime end, string[] levels)
        {
            using (var repo = new Repository())
            {
                // This counts only logs with no company, regardless of which company the caller is
                // viewing.
                return repo.Logs.Count(x => x.Company == null && x.CreatedOn >= start && x.CreatedOn <= end &&
                    levels.Contains(x.LevelOfLogging));
            }
        }

        /// <summary>
        /// Выборка лога по указанному идентификатору.
        /// </summary>
        /// <param name="id">Id лога.</param>
        /// <returns>Лог.</returns>
        public static Log GetLogById(int id)
        {
            using (var repo = new Repository())
            {
                return repo.Logs.SingleOrDefault(x => x.Id == id);
            }
        }
        #endregion

        #region Маппинг
        /// <summary>
        /// Мапинг данных логов сервиса.
        /// </summary>
        /// <param name="srcLogVm">Данные создаваемого лога.</param>
        /// <param name="destLogM">Данные лога для маппинга.</param>
        private static Log Map(LogVm srcLogVm, Log destLogM, Repository repo)
        {
            // Create always passes a new Log, so this branch covers other callers only.
            if (destLogM == null)
            {
                destLogM = new Log();
            }

            if (srcLogVm.Company != null)
            {
                // This creates a stub entity with only the Id and attaches it as Unchanged, so
                // SaveChanges links the log to the existing company row instead of inserting a new
                // company. If the context already tracks a CompanyInfo with the same key, Attach
                // throws.
                var company = new CompanyInfo { Id = srcLogVm.Company.Id };
                repo.CompanyInfos.Attach(company);
                repo.Entry(company).State = System.Data.Entity.EntityState.Unchanged;
                destLogM.Company = company;
            }

            // Id is copied from the view model. For a new row it is expected to be the default so
            // that the database assigns the key.
            destLogM.Id = srcLogVm.Id;
            destLogM.CreatedOn = srcLogVm.CreatedOn;
            destLogM.FullNameMethod = srcLogVm.FullNameMethod;
            destLogM.LevelOfLogging = srcLogVm.LevelOfLogging;
            destLogM.TextLog = srcLogVm.TextLog;
            return destLogM;
        }

        /// <summary>
        /// Мапинг data-модели лога в view-модель.
        /// </summary>
        /// <param name="srcLogM">Data-модель лога.</param>
        /// <param name="destLogVm">View-модель лога.</param>
        /// <returns>View-модель лога.</returns>
        public static LogVm Map(Log srcLogM, LogVm destLogVm)
        {
            // This repository exists only to attach the company stub. It is disposed before the
            // caller uses the result.
            using (var repo = new Repository())
            {
                if (destLogVm == null)
                {
                    destLogVm = new LogVm();
                }

                if (srcLogM.Company != null)
                {
                    // The stub carries only the Id; Reload reads the stored company so that
                    // CompanyInfoService.Map receives all its properties.
                    var company = new CompanyInfo { Id = srcLogM.Company.Id };
                    repo.CompanyInfos.Attach(company);
                    repo.Entry(company).State = System.Data.Entity.EntityState.Unchanged;
                    repo.Entry(company).Reload();
                    destLogVm.Company = CompanyInfoService.Map(company, new CompanyInfoVm());
                }

                destLogVm.Id = srcLogM.Id;
                destLogVm.CreatedOn = srcLogM.CreatedOn;
                destLogVm.FullNameMethod = srcLogM.FullNameMethod;
                destLogVm.LevelOfLogging = srcLogM.LevelOfLogging;
                destLogVm.TextLog = srcLogM.TextLog;
            }
            return destLogVm;
        }
        #endregion
    }
}
