using System;

namespace Calnorel.Egaiska.Dto.Journals
{
    /// <summary>
    /// A row of the retail sales journal, alcohol or other product.
    /// </summary>
    public interface IJournalDto
    {
        DateTime CreatedOn { get; }
        string Barcode { get; }
        string ProductName { get; }
        decimal Quantity { get; }
    }
}
