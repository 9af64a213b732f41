/*
 * A journal entry: creation time, quantity, the new-entry flag, company and mark, plus a ProductVm
 * and separate product name, code and capacity fields.
 */
using System;

namespace Calnorel.Egaiska.ServiceUtm.ViewModel
{
    public class JournalEntryVm
    {
        public int Id { get; set; }
        public DateTime CreatedOn { get; set; }
        public ProductVm Product { get; set; }
        public string ProductName { get; set; }
        public string ProductVCode { get; set; }
        public string ProductCapacity { get; set; }
        public decimal Quantity { get; set; }
        public bool IsNew { get; set; }
        public int CompanyId { get; set; }
        public CompanyInfoVm CompanyInfo { get; set; }
        public string FsrarMark { get; set; }
    }
}
