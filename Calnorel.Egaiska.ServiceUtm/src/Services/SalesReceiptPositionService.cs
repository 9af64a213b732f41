/*
 * Reads, creates and deletes SalesReceiptPositions rows and converts them to and from
 * SalesReceiptPositionsVm. Each method opens its own Repository. Reads Include the parent
 * SalesReceipt so callers, and the entity-to-view-model Map, can read it after the context is
 * disposed. Create links a position to its receipt through a key-only SalesReceipt stub attached
 * as unchanged, so saving a position inserts only the position row.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Calnorel.Egaiska.ServiceUtm.ViewModel;
using DataService.Data;
using DataService.Model;

namespace Calnorel.Egaiska.ServiceUtm.Services
{
    public class SalesReceiptPositionService
    {
        public static SalesReceiptPositions GetSalesReceiptPositionById(int id)
        {
            using (var repo = new Repository())
                return repo.SalesReceiptPositions.Include(x => x.SalesReceipt).SingleOrDefault(x => x.Id == id);
        }

        public static ICollection<SalesReceiptPositions> GetReceiptPositionsesBySalesReceiptId(int salesReceiptId)
        {
            using (var repo = new Repository())
            return repo.SalesReceiptPositions.Where(x => x.SalesReceipt.Id == salesReceiptId)
                           .Include(x => x.SalesReceipt)
                           .ToList();
        }

        /// <summary>
        /// Receipt ids come from SalesReceiptService, which uses its own context. The id list then
        /// goes to the database through Contains, which EF6 turns into an IN list, so a company
        /// with no receipts yields an empty result.
        /// </summary>
        public static ICollection<SalesReceiptPositions> GetReciReceiptPositionsesByCompanyId(int companyId)
        {
            using (var repo = new Repository())
            {
                List<int> salesReceipts = new List<int>();
                salesReceipts.AddRange(SalesReceiptService.GetSalesReceiptsForCompany(companyId).Select(x => x.Id));

                return repo.SalesReceiptPositions.Include(x => x.SalesReceipt).Where(x => salesReceipts.Contains(x.SalesReceipt.Id)).ToList();
            }
        }

        /// <summary>
        /// ProductId is stored as text: the number followed directly by the TypeProduct member
        /// name, with no separator. Only exact matches of that concatenation are returned.
        /// </summary>
        public static ICollection<SalesReceiptPositions> GetReceiptPositionsesByProductId(int productId, TypeProduct type)
        {
            using (var repo = new Repository())
                return repo.SalesReceiptPositions.Include(x => x.SalesReceipt).Where(x => x.ProductId == productId + type.ToString()).ToList();
        }

        /// <summary>
        /// The returned object is the tracked instance that was added, so any key the store
        /// generates is on it after SaveChanges.
        /// </summary>
        internal static SalesReceiptPositions Create(SalesReceiptPositionsVm salesReceipt)
        {
            using (var repo = new Repository())
            {
                var newSalesReceiptPositionsM = new SalesReceiptPositions();

                repo.SalesReceiptPositions.Add(Map(salesReceipt, newSalesReceiptPositionsM, repo));
                repo.SaveChanges();

                return newSalesReceiptPositionsM;
            }
        }

        internal static void Delete(int id)
        {
            using (var repo = new Repository())
            {
                // The position is read through GetSalesReceiptPositionById in a separate, already
                // disposed context and then attached here. Its included SalesReceipt is attached
                // with it as unchanged, so Remove deletes only the position row.
                var salesReceiptPositions = GetSalesReceiptPositionById(id);

                repo.SalesReceiptPositions.Attach(salesReceiptPositions);
                repo.SalesReceiptPositions.Remove(salesReceiptPositions);
                repo.SaveChanges();
            }
        }

        /// <summary>
        /// A null destination is replaced by a new entity. The view model's SalesReceipt must be
        /// non-null, and only its Id is used.
        /// </summary>
        private static SalesReceiptPositions Map(SalesReceiptPositionsVm srcSalesReceiptPositionVm, SalesReceiptPositions destSalesReceiptPositionM, Repository repo)
        {
            if (destSalesReceiptPositionM == null)
                destSalesReceiptPositionM = new SalesReceiptPositions();

            SalesReceipt salesReceipt = new SalesReceipt { Id = srcSalesReceiptPositionVm.SalesReceipt.Id };

            // Marking the stub Unchanged tells EF the receipt already exists, so adding the
            // position does not insert a second SalesReceipt.
            repo.SalesReceipt.Attach(salesReceipt);
            repo.Entry(salesReceipt).State = EntityState.Unchanged;
            destSalesReceiptPositionM.SalesReceipt = salesReceipt;
            destSalesReceiptPositionM.Amount = srcSalesReceiptPositionVm.Amount;
            destSalesReceiptPositionM.Quantity = srcSalesReceiptPositionVm.Quantity;
            destSalesReceiptPositionM.ProductId = srcSalesReceiptPositionVm.ProductId;
            destSalesReceiptPositionM.FsrarMark = srcSalesReceiptPositionVm.FsrarMark;

            return destSalesReceiptPositionM;
        }

        /// <summary>
        /// Copies Amount, Quantity, ProductId and FsrarMark and leaves the destination's
        /// SalesReceipt as it was. The source's SalesReceipt must be loaded, because its Id is
        /// read.
        /// </summary>
        public static SalesReceiptPositionsVm Map(SalesReceiptPositions srcSalesReceiptPositionVm, SalesReceiptPositionsVm destSalesReceiptPositionM)
        {
            if (destSalesReceiptPositionM == null)
                destSalesReceiptPositionM = new SalesReceiptPositionsVm();

            SalesReceipt salesReceipt = new SalesReceipt { Id = srcSalesReceiptPositionVm.SalesReceipt.Id };
            using (var repo = new Repository())
            {
                repo.SalesReceipt.Attach(salesReceipt);
                repo.Entry(salesReceipt).State = EntityState.Unchanged;
            }
            destSalesReceiptPositionM.Amount = srcSalesReceiptPositionVm.Amount;
            destSalesReceiptPositionM.Quantity = srcSalesReceiptPositionVm.Quantity;
            destSalesReceiptPositionM.ProductId = srcSalesReceiptPositionVm.ProductId;
            destSalesReceiptPositionM.FsrarMark = srcSalesReceiptPositionVm.FsrarMark;

            return destSalesReceiptPositionM;
        }
    }
}
