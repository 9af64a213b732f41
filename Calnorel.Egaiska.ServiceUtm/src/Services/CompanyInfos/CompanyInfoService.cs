/*
 * Reads, creates, merges and deletes CompanyInfo rows through short-lived Repository contexts, and
 * links stored documents and journal entries that have no company to one. Edits and deletes find a
 * company by Id, while UTM registration data is merged by FsrarId: EnsureCompanyExists looks the
 * FsrarId up, adds the record if absent, then merges the incoming fields into it. Methods that
 * take an optional Repository leave saving and disposal to the caller when one is passed, and
 * otherwise open, save and dispose their own. MatchDocsToCompanies goes through each document kind
 * in turn, passing only ids to the per-type services.
 */
using DataService.Data;
using DataService.Misc;
using DataService.Model;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using Calnorel.Egaiska.ServiceUtm.Misc;
using Calnorel.Egaiska.ServiceUtm.Utm;
using Calnorel.Egaiska.ServiceUtm.ViewModel;

namespace Calnorel.Egaiska.ServiceUtm.Services.CompanyInfos
{
    public static class CompanyInfoService
    {
        internal static CompanyInfo GetCompanyInfo(int id)
        {
            using (var repo = new Repository())
                return repo.CompanyInfos.FirstOrDefault(x => x.Id == id);
        }

        internal static int GetCompaniesCount()
        {
            using (var repo = new Repository())
                return repo.CompanyInfos.Count();
        }
        internal static DataService.Model.CompanyInfo GetCompanyInfoByFsrarId(string id)
        {
            using (var repo = new Repository())
                return repo.CompanyInfos.FirstOrDefault(x => x.FsrarId == id);
        }

        internal static void SetCompanyInfo(CompanyInfoVm companyInfoVm)
        {
            // Only an existing row is updated, so an empty view model or one with Id 0 returns
            // without touching the database.
            if (companyInfoVm.IsEmpty) return;
            if (companyInfoVm.Id == 0) return;
            using (var repo = new Repository())
            {
                // Map copies only name, Inn, Kpp, address, FsrarId and Tax onto the stored
                // record, so every other column keeps its saved value.
                var companyInfo = Map(companyInfoVm, repo.CompanyInfos.FirstOrDefault(x => x.Id == companyInfoVm.Id));
                companyInfo.Id = companyInfoVm.Id;
                repo.CompanyInfos.Attach(companyInfo);
                // Marking the entity Modified makes SaveChanges write all its columns, not only
                // the six that Map changed.
                repo.Entry(companyInfo).State = EntityState.Modified;
                repo.SaveChanges();
            }
        }

        /// <summary>
        /// Marks every property of a detached entity as modified in a new context, so the passed
        /// object must carry the current values of all columns, such as one read earlier by
        /// GetCompanyByFsrarId.
        /// </summary>
        public static void UpdateCompanyInfo(CompanyInfo info)
        {
            using (var repo = new Repository())
            {
                repo.Entry(info).State = EntityState.Modified;
                repo.SaveChanges();
            }
        }

        /// <summary>
        /// Builds an unsaved entity from UTM registration data, including the holder's names and
        /// GostValidTo; a null input gives null.
        /// </summary>
        internal static CompanyInfo Create(UtmRegInfo utmRegInfo)
        {
            if (utmRegInfo == null) return null;
            return new DataService.Model.CompanyInfo
            {
                CompanyName = utmRegInfo.CompanyName,
                Inn = utmRegInfo.Inn,
                Kpp = utmRegInfo.Kpp,
                AddressPlaceBusiness = utmRegInfo.CompanyAddress,
                FsrarId = utmRegInfo.FsrarId,
                GivenName = utmRegInfo.Givenname,
                Surname = utmRegInfo.Surname,
                GostValidTo = utmRegInfo.GostValidTo
            };
        }

        /// <summary>
        /// Copies the view model onto a new entity and hands it to EnsureCompanyExists, so a stored
        /// row with the same FsrarId is returned and merged instead of a second row being added.
        /// </summary>
        internal static CompanyInfo Create(CompanyInfoVm CompanyInfo)
        {
            return EnsureCompanyExists(Map(CompanyInfo, null));
        }
        /// <summary>
        /// Copies Id and six other fields into the given view model, or into a new one when it is
        /// null; a null entity leaves the view model unchanged.
        /// </summary>
        internal static CompanyInfoVm Map(CompanyInfo companyInfoM, CompanyInfoVm companyInfoVm)
        {
            if (companyInfoVm == null) companyInfoVm = new CompanyInfoVm();
            if (companyInfoM == null) return companyInfoVm;
            companyInfoVm.Id = companyInfoM.Id;
            companyInfoVm.FsrarId = companyInfoM.FsrarId;
            companyInfoVm.CompanyName = companyInfoM.CompanyName;
            companyInfoVm.Inn = companyInfoM.Inn;
            companyInfoVm.Kpp = companyInfoM.Kpp;
            companyInfoVm.AddressPlaceBusiness = companyInfoM.AddressPlaceBusiness;
            companyInfoVm.Tax = companyInfoM.Tax;
            return companyInfoVm;
        }

        internal static CompanyInfo EnsureCompanyExists(CompanyInfo info, Repository repo = null)
        {
            if (info == null) return null;
            var repo2 = repo;
            if (repo == null)
                repo2 = new Repository();
            // When no row has this FsrarId, info itself is added and becomes company, so the merge
            // below compares it with itself.
            var company = repo2.CompanyInfos.FirstOrDefault(x => x.FsrarId == info.FsrarId) ?? repo2.CompanyInfos.Add(info);
            UpdateCompanyInfo(company, info);
            // With a caller-owned repository the new or merged entity stays unsaved; that caller
            // must call SaveChanges and dispose the context.
            if (repo != null) return company;
            repo2.SaveChanges();
            repo2.Dispose();
            return company;
        }

        /// <summary>
        /// Merges seven fields of info into company through IfEmptyReturn; Tax and FsrarId are not
        /// touched, and Inn and Kpp end up as an empty string rather than null.
        /// </summary>
        private static void UpdateCompanyInfo(CompanyInfo company, CompanyInfo info)
        {
            company.CompanyName = company.CompanyName.IfEmptyReturn(info.CompanyName);
            company.Inn = company.Inn.IfEmptyReturn(info.Inn) ?? string.Empty;
            company.Kpp = company.Kpp.IfEmptyReturn(info.Kpp) ?? string.Empty;
            company.AddressPlaceBusiness = company.AddressPlaceBusiness.IfEmptyReturn(info.AddressPlaceBusiness);
            company.GivenName = company.GivenName.IfEmptyReturn(info.GivenName);
            company.Surname = company.Surname.IfEmptyReturn(info.Surname);
            company.GostValidTo = company.GostValidTo.IfEmptyReturn(info.GostValidTo);
        }

        public static CompanyInfo GetCompanyByFsrarId(string fsrarId, Repository repo = null)
        {
            var repo2 = repo;
            if (repo == null)
                repo2 = new Repository();
            var result = repo2.CompanyInfos.FirstOrDefault(x=>x.FsrarId==fsrarId);
            // Disposes only a context it opened itself, so the returned entity is then detached,
            // which is the state UpdateCompanyInfo(CompanyInfo) works with.
            if (repo == null) repo2.Dispose();
            return result;
        }

        /// <summary>
        /// Overwrites name, Inn, Kpp, address, FsrarId and Tax with the view model's values, nulls
        /// included; infoVm itself must not be null.
        /// </summary>
        internal static CompanyInfo Map(CompanyInfoVm infoVm, CompanyInfo info)
        {
            if (info == null)
                info = new CompanyInfo();

            info.CompanyName = infoVm.CompanyName;
            info.Inn = infoVm.Inn;
            info.Kpp = infoVm.Kpp;
            info.AddressPlaceBusiness = infoVm.AddressPlaceBusiness;
            info.FsrarId = infoVm.FsrarId;
            info.Tax = infoVm.Tax;
            return info;
        }

        internal static void DeleteCompanyInfo(int id)
        {
           Delete(id);
        }

        internal static ICollection<CompanyInfo> GetCompanies()
        {
            using (var repo = new Repository())
            {
                try
                {
                    // Lists only companies with a non-empty FsrarId, ordered by name and
                    // materialized before the context closes; any exception makes the result null
                    // instead of a list.
                    return repo.CompanyInfos.Where(x => !string.IsNullOrEmpty(x.FsrarId)).OrderBy(x => x.CompanyName).ToList();
                }
                catch
                {
                    return null;
                }
            }
        }

        internal static void AddCurrentCompanyIfNotExists()
        {
            var regInfo = Service.GetUtmRegInfo();
            // Nothing is stored while the UTM reports no FsrarId.
            if (string.IsNullOrWhiteSpace(regInfo.FsrarId)) return;
            // Unlike Create(UtmRegInfo), GivenName and Surname are not copied here, so the merge
            // leaves the stored names as they are.
            var info = new CompanyInfo
            {
                FsrarId = regInfo.FsrarId, CompanyName = regInfo.CompanyName, Inn = regInfo.Inn, Kpp = regInfo.Kpp, AddressPlaceBusiness = regInfo.CompanyAddress,
                GostValidTo = regInfo.GostValidTo
            };
            EnsureCompanyExists(info);
        }

        internal static void MatchDocsToCompanies()
        {
            // The six matchers run one after another; an exception in one stops the ones after it.
            MatchWayBills();
            MatchWayBillInformBRegs();
            MatchWayBillActs();
            MatchTickets();
            MatchConfirmTickets();
            MatchJournals();
        }

        private static void MatchJournals()
        {
#pragma warning disable CS0618 // Тип или член устарел
            var repo = new Repository();
            try
            {
                // The current company is one with an FsrarId whose Inn also appears on a row
                // without an FsrarId.
                var currentCompany =
                    repo.CompanyInfos.FirstOrDefault(
                             x => repo.CompanyInfos.Any(y => y.Inn == x.Inn && y.FsrarId == null && x.FsrarId != null))?
                        .Id;
                if (currentCompany == null || currentCompany.Value == 0)
                    currentCompany = repo.CompanyInfos.FirstOrDefault(x => x.FsrarId != null)?.Id;
                // With no such company, or one with Id 0, journal entries stay unmatched.
                if (currentCompany == null || currentCompany.Value == 0)
                    return;
                // Only ids are read here; JournalEntryService.MatchCompany gets each id together
                // with the chosen company Id.
                var docs = repo.JournalEntries.Where(x => x.Company == null).Select(x=>x.Id).ToList();
                foreach (var doc in docs)
                    JournalEntryService.MatchCompany(doc, currentCompany.Value);
            }
            finally
            {
                repo?.Dispose();
            }
#pragma warning restore CS0618 // Тип или член устарел
        }

        internal static void Delete(int id)
        {
            using (var repo = new Repository())
            {
                // A stub holding only the Id is attached and marked Deleted, so the row is removed
                // without being loaded; SaveChanges throws if no row is deleted.
                var item = new CompanyInfo {Id = id};
                repo.CompanyInfos.Attach(item);
                repo.Entry(item).State = EntityState.Deleted;
                repo.SaveChanges();
            }
        }

        private static void MatchConfirmTickets()
        {
            foreach (var doc in GetDocsWithoutCompanies<ConfirmTicket>())
                ConfirmTicketService.MatchCompany(doc);            
        }

        private static void MatchWayBillActs()
        {
            var docs = GetDocsWithoutCompanies<WayBillAct>();
            foreach (var doc in docs)
                WayBillActService.MatchCompany(doc);
        }

        private static void MatchTickets()
        {
            foreach (var doc in GetDocsWithoutCompanies<Ticket>())
                TicketService.MatchCompany(doc);
        }

        private static void MatchWayBillInformBRegs()
        {
            foreach (var doc in GetDocsWithoutCompanies<WayBillInformBReg>())
                WayBillInformBRegService.MatchCompany(doc);
        }

        private static void MatchWayBills()
        {
            var wayBills = GetDocsWithoutCompanies<WayBill>();
            foreach (var doc in wayBills)
                WayBillService.MatchCompany(doc);
        }

        private static IEnumerable<int> GetDocsWithoutCompanies<T>() where T : Document
        {
            using (var repo = new Repository())
            {
                // Materializes the ids of type T documents with no company before the context is
                // disposed, so callers get plain ids rather than tracked entities.
                var wayBills = repo.Documents.OfType<T>().Where(x => x.Company == null).Select(x => x.Id).ToList();
                return wayBills;
            }
        }

        internal static void DeleteUnusedCompanies()
        {
            using (var repo = new Repository())
            {
                // Companies without an FsrarId are the candidates; each is deleted in its own
                // context, and a failure is logged so the remaining ids are still tried.
                var ids = repo.CompanyInfos.Where(x => x.FsrarId == null).Select(x => x.Id).ToList();
                foreach (var id in ids)
                    try
                    {
                        Delete(id);
                    }
                    catch (Exception ex)
                    {
                        Logger.LogError(ex);
                    }
            }
        }

        /// <summary>
        /// Asks the UTM to use WayBill v2 documents for the current FsrarId and records
        /// UtmDocVersion 2 on the company, so later calls stop at the version check.
        /// </summary>
        public static void EnsureDocumentsV2Selected()
        {
            if (string.IsNullOrWhiteSpace(App.UtmRegInfo.FsrarId)) return;
            var company = GetCompanyByFsrarId(App.UtmRegInfo.FsrarId);
            // A company not yet stored, or already on version 2, sends nothing.
            if (company == null) return;
            if (company.UtmDocVersion == 2) return;
            var doc = new Documents
            {
                Version = "1.0",
                Owner = new SenderInfo {FSRAR_ID = App.UtmRegInfo.FsrarId},
                Document = new Utm.DocBody
                {
                    ItemElementName = ItemChoiceType.InfoVersionTTN,
                    Item = new InfoVersionTTN
                    {
                        ClientId = App.UtmRegInfo.FsrarId,
                        WBTypeUsed = FormatType.WayBill_v2
                    }
                }
            };
            // Blocks up to 60 seconds for the send; the boolean from Wait is not examined, and the
            // version is saved once it returns.
            App.UtmClient.SendInfoVersionAsync(doc).Wait(60000);
            company.UtmDocVersion = 2;
            UpdateCompanyInfo(company);
        }
    }
}
