/*
 * Holds one cashier grid row as plain settable properties with no logic, so any agreement between
 * fields is left to the code that fills them.
 */
using Calnorel.Egaiska.Client.ServiceUtm;

namespace Calnorel.Egaiska.Client.Cashier
{
    public class CashierGridItem
    {
        public string ProductName { get; set; }
        public double Quantity { get; set; }
        public decimal Price { get; set; }
        public int ProductId { get; set; }
        /// <summary>
        /// Set separately from ProductId and ProductName, and nothing here keeps the three
        /// matching.
        /// </summary>
        public ProductVm Product { get; set; }
        public string PDF417Mark { get; set; }
        public string Capacity { get; set; }
        public string ProductVCode { get; set; }
        public string Barcode { get; set; }
        public int CodeUnits { get; set; }
        /// <summary>
        /// Nullable, unlike the other numbers, so an unset value can be told apart from zero.
        /// </summary>
        public int? DepartmentNumber { get; set; }

        public bool IsSendEgais { get; set; }
        public bool IsPrintedQrCode { get; set; }
        public bool IsBreachedOnKkm { get; set; }
        public int Tax { get; set; }
    }
}
