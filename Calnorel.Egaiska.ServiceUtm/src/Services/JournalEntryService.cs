/*
 * Reads, counts, creates, updates, deletes and re-links journal entries, each call opening and
 * disposing its own repository. Every query is scoped by company: a non-zero companyId keeps that
 * company's entries, and zero keeps only entries with no company. The date-and-filter overloads
 * narrow by an optional text filter built in ApplyFilterToList, then by an inclusive creation-time
 * range. The two Map methods carry data between JournalEntryVm and the stored entity, and the
 * write paths call the first one before saving.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Calnorel.Egaiska.ServiceUtm.Services.Products;
using Calnorel.Egaiska.ServiceUtm.ViewModel;

namespace Calnorel.Egaiska.ServiceUtm.Services
{
    public static class JournalEntryService
    {
        /// <summary>
        /// Counts every entry in the company scope, with no date or text limit.
        /// </summary>
        internal static int GetJournalEntriesCount(int companyId)
        {
            using (var repository = new DataService.Data.Repository())
            {
                var journalEntries = repository.JournalEntries.AsQueryable();

                journalEntries = companyId != 0
                                     ? journalEntries.Where(x => x.Company.Id == companyId)
                                     : journalEntries.Where(x => x.Company == null);

                return journalEntries.Count();
            }
        }

        internal static int GetJournalEntriesCount(DateTime start, DateTime end, string filter, int companyId)
        {
            using (var repository = new DataService.Data.Repository())
            {
                // An empty or null filter counts all entries; otherwise the filtered query from
                // ApplyFilterToList is used, and the company and date conditions are added to it.
                var journalEntries = String.IsNullOrEmpty(filter)
                                         ? repository.JournalEntries
                                         : ApplyFilterToList(filter, repository);
                journalEntries = companyId != 0
                                     ? journalEntries.Where(x => x.Company.Id == companyId)
                                     : journalEntries.Where(x => x.Company == null);

                // Both bounds are inclusive and compare full timestamps, so an end value at
                // midnight leaves out entries created later that day.
                return journalEntries.Count(x => x.CreatedOn >= start && x.CreatedOn <= end);
            }
        }

        internal static ICollection<DataService.Model.JournalEntry> GetJournalEntries(int skip, int take, int companyId)
        {
            using (var repository = new DataService.Data.Repository())
            {
                // Product is included because the list is returned after the repository is
                // disposed, so the related product has to be loaded with the query.
                var journalEntry = repository.JournalEntries.Include(x => x.Product);

                journalEntry = companyId != 0
                                   ? journalEntry.Where(x => x.Company.Id == companyId)
                                   : journalEntry.Where(x => x.Company == null);

                // Ordering by Id gives Skip and Take a stable order; for example, skip 20 and take
                // 10 return the 21st to 30th entries by Id.
                return journalEntry.OrderBy(x => x.Id).Skip(skip).Take(take).ToList();
            }
        }

        internal static ICollection<DataService.Model.JournalEntry> GetJournalEntries(DateTime start,
                                                                                      DateTime end,
                                                                                      string filter,
                                                                                      int skip,
                                                                                      int take,
                                                                                      int companyId)
        {
            using (var repository = new DataService.Data.Repository())
            {
                // Both branches include Product, since ApplyFilterToList adds the same Include.
                var journalEntry = String.IsNullOrEmpty(filter)
                                       ? repository.JournalEntries.Include(x => x.Product)
                                       : ApplyFilterToList(filter, repository);

                journalEntry = companyId != 0
                                   ? journalEntry.Where(x => x.Company.Id == companyId)
                                   : journalEntry.Where(x => x.Company == null);

                // Paging is applied after the date range, so skip and take count only entries
                // inside the range.
                return journalEntry.Where(x => x.CreatedOn >= start && x.CreatedOn <= end)
                              .OrderBy(x => x.Id)
                              .Skip(skip)
                              .Take(take)
                              .ToList();
            }
        }

        internal static JournalEntryVm Create(JournalEntryVm rowVm)
        {
            using (var repository = new DataService.Data.Repository())
            {
                var repo = new DataService.Model.JournalEntry();

                // Map fills the new entity, resolves its product through the same repository and
                // attaches any company stub before the entity is added.
                repository.JournalEntries.Add(Map(rowVm, repo, repository));
                repository.SaveChanges();
                                
                // The key is read after SaveChanges, because that is when the saved entity carries
                // it. IsNew is then cleared so the same view model is treated as an existing row.
                rowVm.Id = repo.Id;
                rowVm.IsNew = false;
            }

            return rowVm;
        }

        internal static void Update(JournalEntryVm dataUpdate)
        {
            using (var repository = new DataService.Data.Repository())
            {
                // If no entry has this Id, the lookup yields null and Map builds a fresh entity
                // that is never added, so SaveChanges stores nothing for it.
                var journalEntry = GetJournalEntryById(dataUpdate.Id, repository);
                Map(dataUpdate, journalEntry, repository);

                repository.SaveChanges();
            }
        }

        internal static void Delete(int id)
        {
            using (var repository = new DataService.Data.Repository())
            {
                // The use check runs before the entity is loaded, so an entry found in use is
                // refused without touching the repository.
                if (CheckUseJournalEntry(id)) throw new Exception("Используется");

                var journalEntry = GetJournalEntryById(id, repository);

                repository.JournalEntries.Remove(journalEntry);

                repository.SaveChanges();
            }
        }

        internal static DataService.Model.JournalEntry Map(JournalEntryVm journalEntryVm,
                                                           DataService.Model.JournalEntry journalEntry,
                                                           DataService.Data.Repository repo)
        {
            // A null target gets a new entity, which the caller still has to add to the
            // repository.
            if (journalEntry == null) journalEntry = new DataService.Model.JournalEntry();

            journalEntry.CreatedOn = journalEntryVm.CreatedOn;

            // A view model with no product leaves the entity's current product as it is, so Map
            // never clears a product.
            if (journalEntryVm.Product != null)
                journalEntry.Product = ProductService.GetProductById(journalEntryVm.Product.Id, repo);

            journalEntry.Quantity = journalEntryVm.Quantity;

            journalEntry.FsrarMark = journalEntryVm.FsrarMark;

            // The company is linked by key as an Unchanged stub; a CompanyId of 0 means no company
            // and links none.
            if (journalEntryVm.CompanyId != 0)
            {
                var company = new DataService.Model.CompanyInfo { Id = journalEntryVm.CompanyId };
                repo.CompanyInfos.Attach(company);
                repo.Entry(company).State = System.Data.Entity.EntityState.Unchanged;

                journalEntry.Company = company;
            }

            return journalEntry;
        }

        /// <summary>
        /// Copies the entity into a view model, creating one when null is passed. CompanyId is not
        /// written back.
        /// </summary>
        internal static JournalEntryVm Map(DataService.Model.JournalEntry journalEntry, JournalEntryVm journalEntryVm)
        {
            if (journalEntryVm == null) journalEntryVm = new JournalEntryVm();

            journalEntryVm.Id = journalEntry.Id;
            journalEntryVm.CreatedOn = journalEntry.CreatedOn;

            if (journalEntry.Product != null)
                journalEntryVm.Product = ProductService.Map(journalEntry.Product, null);

            journalEntryVm.Quantity = journalEntry.Quantity;

            // These flattened product fields become null when the entry has no product.
            journalEntryVm.ProductName = journalEntry.Product?.FullName;
            journalEntryVm.ProductVCode = journalEntry.Product?.ProductVCode;
            journalEntryVm.ProductCapacity = journalEntry.Product?.Capacity;

            journalEntryVm.FsrarMark = journalEntry.FsrarMark;

            return journalEntryVm;
        }

        /// <summary>
        /// Links an entry to a company without loading either one. Both are attached as Unchanged
        /// stubs by key, so SaveChanges writes only the new relationship. Neither key is checked
        /// for existence here.
        /// </summary>
        internal static void MatchCompany(int journalEntryId, int companyId)
        {
            using (var repo = new DataService.Data.Repository())
            {
                var journalEntry = new DataService.Model.JournalEntry { Id = journalEntryId };
                repo.JournalEntries.Attach(journalEntry);
                repo.Entry(journalEntry).State = System.Data.Entity.EntityState.Unchanged;

                var company = new DataService.Model.CompanyInfo { Id = companyId };
                repo.CompanyInfos.Attach(company);
                repo.Entry(company).State = System.Data.Entity.EntityState.Unchanged;

                journalEntry.Company = company;

                repo.SaveChanges();
            }
        }

        private static DataService.Model.JournalEntry GetJournalEntryById(int id,
                                                                          DataService.Data.Repository repository)
        {
            // Returns null when no entry matches, and throws if more than one matches.
            return repository.JournalEntries.SingleOrDefault(x => x.Id == id);
        }

        private static bool CheckUseJournalEntry(int id)
        {
            return false;
        }

        private static IQueryable<DataService.Model.JournalEntry> ApplyFilterToList(
            string filter,
            DataService.Data.Repository repository)
        {
            // Lowercases the filter once so the name and date comparisons are not case-sensitive.
            // The barcode is compared as stored. The result is an unexecuted query that the caller
            // extends and then counts or lists.
            filter = filter.ToLower();

            return
                repository.JournalEntries
                    .Include(x => x.Product)
                    .Where(x => x.Product != null && x.Product.FullName.ToLower().Contains(filter) ||
                                x.CreatedOn.ToString().ToLower().Contains(filter) ||
                                x.Product.Barcode.Contains(filter));
        }
    }
}
