/*
 * A named product group with an integer Tax and an optional creation time.
 */
using System;

namespace Calnorel.Egaiska.ServiceUtm.ViewModel
{
    public class ProductGroupVm
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int Tax { get; set; }
        public DateTime? CreatedOnRecord { get; set; }
    }
}
