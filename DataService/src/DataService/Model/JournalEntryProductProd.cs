/*
 * Journal row in the JournalEntryProductsProd table: a ProductProd, mapped under the column name
 * "Product", with a Quantity, a Company and a CreatedOn time.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataService.Model
{
    [Table("JournalEntryProductsProd")]
    public class JournalEntryProductProd : Entity
    {
        public DateTime CreatedOn { get; set; }

        [Column("Product")]
        public Product ProductProd { get; set; }
        public decimal Quantity { get; set; }
        public CompanyInfo Company { get; set; }
    }
}
