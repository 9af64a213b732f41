/*
 * News item with a unique id string, an optional delivery window and an IsShown flag.
 */
using System;

namespace DataService.Model
{
    public class News:Entity
    {
        public string UniqueIdNews { get; set; }
        public DateTime? StartOfDelivery { get; set; }
        public DateTime? EndOfDelivery { get; set; }
        public bool IsShown { get; set; }
        /// <summary>
        /// Set to local DateTime.Now when the object is constructed.
        /// </summary>
        public DateTime? CreatedOnRecord { get; set; } = DateTime.Now;
    }
}
