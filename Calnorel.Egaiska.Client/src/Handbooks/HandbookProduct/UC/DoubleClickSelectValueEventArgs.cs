using System;
using Calnorel.Egaiska.Client.ServiceUtm;

namespace Calnorel.Egaiska.Client.Handbooks.HandbookProduct.UC
{
    /// <summary>
    /// The product double-clicked in the list; null when the click hit no product row.
    /// </summary>
    public class DoubleClickSelectValueEventArgs : EventArgs
    {
        public DoubleClickSelectValueEventArgs(ProductVm value)
        {
            Value = value;
        }

        public ProductVm Value { get; }
    }
}
