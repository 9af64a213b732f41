/*
 * Plain data holder pairing a ProductInfoReply_v2 product with a decimal quantity, a decimal price
 * and a sequence of mark strings.
 */
using System.Collections.Generic;
using Calnorel.Egaiska.ServiceUtm.Utm;

namespace Calnorel.Egaiska.ServiceUtm.Services
{
    public class ShopReplyPosition
    {
        public decimal Quantity { get; set; }
        public ProductInfoReply_v2 Product { get; set; }
        public IEnumerable<string> Marks { get; set; }

        public decimal Price { get; set; }
    }
}
