/*
 * A news item with its delivery window, shown flag and text. Id starts at 0 and CreatedOnRecord at
 * the local time when the object is made.
 */
using System;

namespace Calnorel.Egaiska.ServiceUtm.ViewModel
{
    public class NewsVm
    {
        public int Id { get; set; } = 0;

        public DateTime? CreatedOnRecord { get; set; } = DateTime.Now;
        public string UniqueIdNews { get; set; }
        public DateTime? StartOfDelivery { get; set; }
        public DateTime? EndOfDelivery { get; set; }
        public bool IsShown { get; set; }
        public string TextNews { get; set; }

        /// <summary>
        /// Compares only EndOfDelivery and TextNews, so two items with different ids can count as
        /// equal. other must not be null.
        /// </summary>
        public bool Equals(NewsVm other)
        {
            return EndOfDelivery == other.EndOfDelivery && TextNews == other.TextNews;
        }
    }
}
