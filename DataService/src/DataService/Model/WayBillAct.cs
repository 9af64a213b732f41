/*
 * Act document holding an acceptance value and a position list created on demand, plus the
 * position type it uses.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataService.Model
{
    public class WayBillAct : Document
    {
        private List<WayBillActPosition> _positions;

        public WayBillActAcceptType IsAccepted { get; set; }

        [NotMapped]
        public List<WayBillActPosition> Positions
        {
            // A list is created on first read, so callers can add items without a null check.
            get => _positions ?? (_positions = new List<WayBillActPosition>());
            set => _positions = value;
        }
    }

    /// <summary>
    /// This class does not derive from Entity and has no key. It lives only inside the unmapped
    /// Positions list.
    /// </summary>
    public class WayBillActPosition
    {
        public string Identity { get; set; }

        public string InformBRegId { get; set; }

        public decimal RealQuantity { get; set; }

        public IList<string> Marks { get; set; }
    }
}
