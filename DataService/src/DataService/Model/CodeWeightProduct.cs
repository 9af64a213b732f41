using System;

namespace DataService.Model
{
    /// <summary>
    /// Scale code of a weighed product.
    /// </summary>
    public class CodeWeightProduct : Entity
    {
        public int Code { get; set; }
        public Product Product { get; set; }
        public DateTime? CreatedOnRecord { get; set; }
    }
}
