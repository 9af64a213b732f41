/*
 * Links a numeric code to a product, with an optional record creation time.
 */
using System;

namespace Calnorel.Egaiska.ServiceUtm.ViewModel
{
    public class CodeWeightProductVm
    {
        public int Id { get; set; }
        public ProductVm Product { get; set; }
        public int Code { get; set; }
        public DateTime? CreatedOnRecord { get; set; }
    }
}
