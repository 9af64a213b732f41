/*
 * Journal row in the JournalEntries table linking a Product, a Company and an FsrarMark to a
 * decimal Quantity at a CreatedOn time.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataService.Model
{
    [Table("JournalEntries")]
    public class JournalEntry : Entity
    {
        public DateTime CreatedOn { get; set; }

        [Column("Product")]
        public Product Product { get; set; }
        public decimal Quantity { get; set; }
        public CompanyInfo Company { get; set; }
        public string FsrarMark { get; set; }
    }
}
