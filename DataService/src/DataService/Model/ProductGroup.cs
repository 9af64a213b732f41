/*
 * Named product group carrying an int Tax value and an optional creation time.
 */
using System;

namespace DataService.Model
{
    public class ProductGroup : Entity
    {
        public string Name { get; set; }

        public int Tax { get; set; }

        public DateTime? CreatedOnRecord { get; set; }
    }
}
