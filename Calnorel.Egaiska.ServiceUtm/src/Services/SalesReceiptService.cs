/*
 * Reads, creates and deletes SalesReceipt rows and converts them to and from SalesReceiptVm. The
 * three read methods Include Company because the entity-to-view-model Map reads it after the
 * loading repository is disposed. Create links the receipt to its company through a key-only
 * CompanyInfo stub attached as unchanged. The receipt type is stored as the TypeReceipt member
 * name, which the reverse Map parses back. Delete first checks whether any SalesReceiptPositions
 * still point at the receipt and refuses if one does.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Calnorel.Egaiska.ServiceUtm.Services.CompanyInfos;
using Calnorel.Egaiska.ServiceUtm.ViewModel;
using DataService.Data;
using DataService.Model;

namespace Calnorel.Egaiska.ServiceUtm.Services
{
    class SalesReceiptService
    {
        public static SalesReceipt GetSalesReceiptById(int id)
        {
            using (var repo = new Repository())
                return repo.SalesReceipt.Include(x => x.Company).SingleOrDefault(x => x.Id == id);
        }

        public static ICollection<SalesReceipt> GetSalesReceiptsForCompany(int companyId)
        {
            using (var repo = new Repository())
                return repo.SalesReceipt.Include(x => x.Company).Where(x => x.Company.Id == companyId).ToList();
        }

        /// <summary>
        /// The window runs from midnight of the given day to the next midnight with both ends
        /// inclusive, so the time of day on date is ignored. A receipt stamped exactly at the next
        /// midnight matches both this day and the following one.
        /// </summary>
        public static ICollection<SalesReceipt> GeSalesReceiptsByDate(DateTime date)
        {
            using (var repo = new Repository())
            {
                DateTime start = date.Date;
                DateTime end = date.Date.AddDays(1);
                return repo.SalesReceipt.Where(x => x.Date >= start && x.Date <= end).Include(x=>x.Company).ToList();
            }
        }

        internal static SalesReceipt Create(SalesReceiptVm salesReceipt)
        {
            using (var repo = new Repository())
            {
                var newSalesReceiptM = new SalesReceipt();

                // Map attaches the company stub to this same repository before Add, so SaveChanges
                // inserts only the receipt. The returned instance carries any key the store
                // generates.
                repo.SalesReceipt.Add(Map(salesReceipt, newSalesReceiptM, repo));
                repo.SaveChanges();

                return newSalesReceiptM;
            }
        }

        internal static void Delete(int id)
        {
            using (var repo = new Repository())
            {
                // The usage check runs in its own context. Any position that references this id
                // blocks deletion with an exception.
                if (CheckUseSalesReceipt(id))
                    throw new Exception("Продукт используется в других записях, удаление запрещено!");

                // The receipt is loaded together with its Company in another, already disposed
                // context and re-attached here. Remove then deletes only the receipt row.
                var salesReceipt = GetSalesReceiptById(id);

                repo.SalesReceipt.Attach(salesReceipt);
                repo.SalesReceipt.Remove(salesReceipt);
                repo.SaveChanges();
            }
        }

        internal static void Update(SalesReceiptVm salesReceipt)
        {
            
        }

        /// <summary>
        /// Returns true when at least one position's SalesReceipt has this id. The null check keeps
        /// positions without a receipt out of the match.
        /// </summary>
        private static bool CheckUseSalesReceipt(int id)
        {
            using (var repo = new Repository())
                return repo.SalesReceiptPositions.Include("SalesReceipt").Any(x => x.SalesReceipt!=null &&  x.SalesReceipt.Id == id);
        }

        /// <summary>
        /// A null destination is replaced by a new entity. The view model's Company must be
        /// non-null, and only its Id is used.
        /// </summary>
        private static SalesReceipt Map(SalesReceiptVm srcSalesReceiptVm, SalesReceipt destSalesReceiptM, Repository repo)
        {
            if (destSalesReceiptM == null)
                destSalesReceiptM = new SalesReceipt();

            CompanyInfo companyInfo = new CompanyInfo { Id = srcSalesReceiptVm.Company.Id };
            repo.CompanyInfos.Attach(companyInfo);
            // Unchanged keeps EF from inserting a new CompanyInfo when the receipt is added.
            repo.Entry(companyInfo).State = EntityState.Unchanged;
            destSalesReceiptM.Company = companyInfo;
            destSalesReceiptM.Amount = srcSalesReceiptVm.Amount;
            destSalesReceiptM.Date = srcSalesReceiptVm.Date;
            destSalesReceiptM.BonusCard = srcSalesReceiptVm.BonusCard;
            destSalesReceiptM.KKMNumber = srcSalesReceiptVm.KKMNumber;
            destSalesReceiptM.ShiftNumber = srcSalesReceiptVm.ShiftNumber;
            destSalesReceiptM.SalesReceiptId = srcSalesReceiptVm.SalesReceiptId;
            // The type is stored as the enum member's name rather than its number, which is the
            // text Enum.Parse reads back in the reverse Map.
            destSalesReceiptM.Type = srcSalesReceiptVm.Type.ToString();
            destSalesReceiptM.IsSendEgais = srcSalesReceiptVm.IsSendEgais;
            destSalesReceiptM.IsPrintedQrCode = srcSalesReceiptVm.IsPrintedQrCode;
            destSalesReceiptM.IsBreachedOnKkm = srcSalesReceiptVm.IsBreachedOnKkm;

            return destSalesReceiptM;
        }

        /// <summary>
        /// The source's Company must be loaded. It is mapped through CompanyInfoService.Map, with
        /// whatever Company the destination already holds passed as the target.
        /// </summary>
        public static SalesReceiptVm Map(SalesReceipt srcSalesReceiptVm, SalesReceiptVm destSalesReceiptM)
        {
            if (destSalesReceiptM == null)
                destSalesReceiptM = new SalesReceiptVm();

            CompanyInfo companyInfo = new CompanyInfo { Id = srcSalesReceiptVm.Company.Id };
            using (var repo = new Repository())
            {
                repo.CompanyInfos.Attach(companyInfo);
                repo.Entry(companyInfo).State = EntityState.Unchanged;
            }
            destSalesReceiptM.Company = CompanyInfoService.Map(srcSalesReceiptVm.Company, destSalesReceiptM.Company);
            destSalesReceiptM.Id = srcSalesReceiptVm.Id;
            destSalesReceiptM.Amount = srcSalesReceiptVm.Amount;
            destSalesReceiptM.Date = srcSalesReceiptVm.Date;
            destSalesReceiptM.BonusCard = srcSalesReceiptVm.BonusCard;
            destSalesReceiptM.KKMNumber = srcSalesReceiptVm.KKMNumber;
            destSalesReceiptM.ShiftNumber = srcSalesReceiptVm.ShiftNumber;
            destSalesReceiptM.SalesReceiptId = srcSalesReceiptVm.SalesReceiptId;
            // Enum.Parse accepts a member name or a numeric string. Any other stored text throws
            // ArgumentException.
            destSalesReceiptM.Type = (TypeReceipt)Enum.Parse(typeof(TypeReceipt), srcSalesReceiptVm.Type);
            destSalesReceiptM.IsSendEgais = srcSalesReceiptVm.IsSendEgais;
            destSalesReceiptM.IsPrintedQrCode = srcSalesReceiptVm.IsPrintedQrCode;
            destSalesReceiptM.IsBreachedOnKkm = srcSalesReceiptVm.IsBreachedOnKkm;

            return destSalesReceiptM;
        }
    }
}
