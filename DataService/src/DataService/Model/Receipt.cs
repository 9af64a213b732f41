/*
 * Receipt from a CashRegister, identified by Shift and Number, with cheque URL and signature
 * strings and its collection of positions.
 */
using System;
using System.Collections.Generic;

namespace DataService.Model
{
    public class Receipt : Entity
    {
        public CashRegister CashRegister { get; set; }

        public int Shift { get; set; }
        public int Number { get; set; }
        public DateTime CreatedOn { get; set; }

        public string ChequeUrl { get; set; }
        public string ChequeSign { get; set; }

        /// <summary>
        /// This collection is not initialised here, so it may be null until it is set or loaded.
        /// </summary>
        public ICollection<ReceiptPosition> Positions { get; set; }
    }
}
