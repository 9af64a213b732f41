/*
 * Reads, counts, creates, updates and deletes product-production journal entries and maps them to
 * and from JournalProductProdEntryVm. Every method that touches the database opens its own
 * Repository in a using block, so entities leave it detached and no state is shared between calls.
 * Queries are scoped by company, where id 0 selects entries with no company. The optional text
 * filter and the inclusive date range narrow the same query for counting and for paging, so a
 * count matches the pages read with the same arguments. Writes go through Map, which resolves the
 * product through the caller's repository and attaches the company as a stub.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using DataService.Data;
using DataService.Model;
using Calnorel.Egaiska.ServiceUtm.Services.Products;
using Calnorel.Egaiska.ServiceUtm.ViewModel;

namespace Calnorel.Egaiska.ServiceUtm.Services
{
    public class JournalEntryProductProdService
    {
        #region Количество строк журнала
        /// <summary>
        /// Количество всех строк журнала
        /// </summary>
        /// <param name="companyId"></param>
        /// <returns></returns>
        internal static int GetJournalEntriesCount(int companyId)
        {
            using (var repo = new Repository())
            {
                IQueryable<JournalEntryProductProd> query1 = repo.JournalEntriesProductProd.AsQueryable();

                // A nonzero id keeps only that company's entries and 0 keeps only entries with no
                // company, so companyId 5 counts company 5's rows and 0 counts unassigned ones.
                query1 = companyId != 0 ? query1.Where(x => x.Company.Id == companyId) : query1.Where(x => x.Company == null);

                return query1.Count();
            }
        }

        /// <summary>
        /// Количество строк журнала корректировок офлайн товаров
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="filter"></param>
        /// <param name="companyId"></param>
        /// <returns></returns>
        internal static int GetJournalEntriesCount(DateTime start, DateTime end, string filter, int companyId)
        {
            using (var repo = new Repository())
            {
                // A non-empty filter replaces the base set with the filtered one, and the company
                // clause is then added on top of it.
                IQueryable<JournalEntryProductProd> query1 = string.IsNullOrEmpty(filter) ?
                    repo.JournalEntriesProductProd :
                    ApplyFilterToList(filter, repo);

                query1 = companyId != 0 ? query1.Where(x => x.Company.Id == companyId) : query1.Where(x => x.Company == null);

                // Both bounds are inclusive, so an entry created exactly at start or at end is
                // counted.
                return query1.Count(x => x.CreatedOn >= start && x.CreatedOn <= end);
            }
        }
        #endregion

        #region Выборка строк журнала
        /// <summary>
        /// Извлечение всех строк журнала
        /// (с учетом пейджинга)
        /// </summary>
        /// <param name="skip"></param>
        /// <param name="take"></param>
        /// <param name="companyId"></param>
        /// <returns></returns>
        internal static ICollection<JournalEntryProductProd> GetJournalEntries(int skip, int take, int companyId)
        {
            using (var repo = new Repository())
            {
                // ProductProd is loaded eagerly because the repository is disposed before the
                // caller reads the returned entries.
                IQueryable<JournalEntryProductProd> query1 = repo.JournalEntriesProductProd.Include(x => x.ProductProd);

                query1 = companyId != 0 ? query1.Where(x => x.Company.Id == companyId) : query1.Where(x => x.Company == null);

                // Ordering by Id gives Skip and Take a stable order, so skip 20 and take 10 return
                // the 21st to 30th entries by Id.
                return query1.OrderBy(x => x.Id)
               .Skip(skip)
               .Take(take).ToList();
            }
        }


        /// <summary>
        /// Извлечение строк журнала корректировок офлайн товара
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="filter"></param>
        /// <param name="skip"></param>
        /// <param name="take"></param>
        /// <param name="companyId"></param>
        /// <returns></returns>
        internal static ICollection<JournalEntryProductProd> GetJournalEntries(DateTime start, DateTime end,
                                            string filter, int skip, int take, int companyId)
        {
            using (var repo = new Repository())
            {
                // ApplyFilterToList also includes ProductProd, so both branches return entries
                // with their product loaded.
                IQueryable<JournalEntryProductProd> query1 = string.IsNullOrEmpty(filter) ?
                    repo.JournalEntriesProductProd.Include(x => x.ProductProd) :
                    ApplyFilterToList(filter, repo);

                query1 = companyId != 0 ? query1.Where(x => x.Company.Id == companyId) : query1.Where(x => x.Company == null);

                // The date range is applied before ordering and paging, so skip and take count
                // only entries inside it, matching the dated count method.
                return query1.Where(x => x.CreatedOn >= start && x.CreatedOn <= end)
                    .OrderBy(x => x.Id)
                    .Skip(skip)
                    .Take(take).ToList();

               
            }
        }
        #endregion

        #region CRUD
        /// <summary>
        /// Создание строки журнала корректировок
        /// </summary>
        /// <param name="rowVm"></param>
        /// <returns></returns>
        internal static JournalProductProdEntryVm Create(JournalProductProdEntryVm rowVm)
        {
            using (var repo = new Repository())
            {
                var rowModel = new JournalEntryProductProd();

                // Map fills the fresh entity in place and returns it, so rowModel and the added
                // object are the same instance.
                repo.JournalEntriesProductProd.Add(Map(rowVm, rowModel, repo));
                repo.SaveChanges();

                // The database-generated key is on rowModel only after SaveChanges, and copying it
                // back with IsNew cleared lets the caller treat the row as stored.
                rowVm.Id = rowModel.Id;
                rowVm.IsNew = false;

            }

            return rowVm;
        }

        /// <summary>
        /// Обновление строки журнала корректировок офлайн товара в БД
        /// </summary>
        /// <param name="dataUpdate"></param>
        internal static void Update(JournalProductProdEntryVm dataUpdate)
        {
            using (var repo = new Repository())
            {
                // The entry is loaded through the same repository that Map then uses, so its
                // changes are tracked and written by the SaveChanges below.
                var journalEntry = GetJournalEntryById(dataUpdate.Id, repo);

                Map(dataUpdate, journalEntry, repo);

                repo.SaveChanges();
            }
        }

        /// <summary>
        /// Удаление строки журнала корректиртировок
        /// </summary>
        /// <param name="id"></param>
        internal static void Delete(int id)
        {
            using (var repo = new Repository())
            {
                // The use check runs before the entry is loaded, and an entry reported as used
                // raises an exception with nothing removed.
                if (CheckUseJournalEntry(id))
                {
                    throw new Exception("Используется");
                }

                var journalEntry = GetJournalEntryById(id, repo);
                repo.JournalEntriesProductProd.Remove(journalEntry);
                repo.SaveChanges();
            }
        }
        #endregion

        #region Маппинг из сущности БД в модель представления и наоборот

        /// <summary>
        /// Генерация сущностьи журнала корректировок из модели представления
        /// </summary>
        /// <param name="journalProductProdEntryVm"></param>
        /// <param name="journalEntry"></param>
        /// <param name="repo"></param>
        /// <returns></returns>
        internal static JournalEntryProductProd Map(JournalProductProdEntryVm journalProductProdEntryVm,
            JournalEntryProductProd journalEntry, Repository repo)
        {

            // A null target gets a new entity that is not added to any set here, so the caller
            // must add it, as Create does.
            if (journalEntry == null )
            {
                journalEntry = new JournalEntryProductProd();
            }

            journalEntry.CreatedOn = journalProductProdEntryVm.CreatedOn;

            // Without a product in the view model, the entry's current product is kept rather than
            // cleared.
            if (journalProductProdEntryVm.Product != null)
            {
                // Passing repo keeps the product tracked by the same context as the entry, so
                // saving links the existing product row.
                journalEntry.ProductProd = ProductService.GetProductById(journalProductProdEntryVm.Product.Id,repo);
            }
            journalEntry.Quantity = journalProductProdEntryVm.Quantity;

            // CompanyId 0 means no company and leaves the entry without one.
            if (journalProductProdEntryVm.CompanyId != 0)
            {
                // A stub holding only the Id is attached as Unchanged, so SaveChanges writes the
                // company link without inserting or updating the company row.
                var company = new CompanyInfo() { Id = journalProductProdEntryVm.CompanyId };
                repo.CompanyInfos.Attach(company);
                repo.Entry(company).State = EntityState.Unchanged;

                journalEntry.Company = company;
            }

            return journalEntry;
        }

        /// <summary>
        /// Генерация модели предсталения журнала корректировок
        /// </summary>
        /// <param name="journalEntry"></param>
        /// <param name="journalProductProdEntryVm"></param>
        /// <returns></returns>
        internal static JournalProductProdEntryVm Map(JournalEntryProductProd journalEntry, JournalProductProdEntryVm journalProductProdEntryVm)
        {
            if (journalProductProdEntryVm == null)
            {
                journalProductProdEntryVm = new JournalProductProdEntryVm();
            }

            journalProductProdEntryVm.Id = journalEntry.Id;
            journalProductProdEntryVm.CreatedOn = journalEntry.CreatedOn;

            if (journalEntry.ProductProd != null)
            {
                // The cast selects the ProductService.Map overload whose second parameter is a
                // ProductVm.
                journalProductProdEntryVm.Product = ProductService.Map(journalEntry.ProductProd, (ProductVm)null);
            }

            journalProductProdEntryVm.Quantity = journalEntry.Quantity;
            // The null-conditional reads leave name, vendor code and unit null for an entry
            // without a product.
            journalProductProdEntryVm.ProductName = journalEntry.ProductProd?.FullName;
            journalProductProdEntryVm.VendorCodeProduct = journalEntry.ProductProd?.VendorCodeProduct;
            journalProductProdEntryVm.UnitOfMeasure = journalEntry.ProductProd?.UnitOfMeasure;

         

            return journalProductProdEntryVm;
        }
        #endregion

        #region Вспомогательные методы
        /// <summary>
        /// Привязка компании к строке журнала
        /// </summary>
        /// <param name="journalEntryId"></param>
        /// <param name="companyId"></param>
        internal static void MatchCompany(int journalEntryId, int companyId)
        {
            using (var repo = new Repository())
            {
                // The company link is changed without loading the entry: both sides are Id-only
                // stubs attached as Unchanged, so SaveChanges sends only the relationship change
                // for journalEntryId.
                var journalProductProdEntry = new JournalEntryProductProd()
                {
                    Id = journalEntryId
                };
                repo.JournalEntriesProductProd.Attach(journalProductProdEntry);
                repo.Entry(journalProductProdEntry).State = EntityState.Unchanged;

                var company = new CompanyInfo() { Id = companyId };
                repo.CompanyInfos.Attach(company);
                repo.Entry(company).State = EntityState.Unchanged;

                journalProductProdEntry.Company = company;

                repo.SaveChanges();
            }
        }

        /// <summary>
        /// Получение строки журнала по Id
        /// </summary>
        /// <param name="id"></param>
        /// <param name="repository"></param>
        /// <returns></returns>
        private static JournalEntryProductProd GetJournalEntryById(int id, Repository repository)
        {
            // SingleOrDefault returns null when no entry has the id and throws if more than one
            // does.
            return repository.JournalEntriesProductProd.SingleOrDefault(x => x.Id == id);
        }

        /// <summary>
        /// Проверка использования строки журнала
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private static bool CheckUseJournalEntry(int id)
        {
            // As shown, no entry is reported as used, so Delete goes on to remove it.
            return false;
        }

        /// <summary>
        /// Применение фильтра
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="repository"></param>
        /// <returns></returns>
        private static IQueryable<JournalEntryProductProd> ApplyFilterToList(string filter, Repository repository)
        {
            // Only the filter is lowercased here; the name and date text are lowercased inside the
            // query, but Barcode is compared as stored, so filter ABC becomes abc and matches
            // barcode abc123 but not ABC123.
            filter = filter.ToLower();
            // && binds before ||, so the null check applies only to the name clause, and an entry
            // passes if its product name, its CreatedOn text or its product barcode contains the
            // filter.
            return repository.JournalEntriesProductProd.Include(x => x.ProductProd).Where(x =>
                        x.ProductProd != null && x.ProductProd.FullName.ToLower().Contains(filter)
                        || x.CreatedOn.ToString().ToLower().Contains(filter)
                        || x.ProductProd.Barcode.Contains(filter));
        }
        #endregion

    }
}
