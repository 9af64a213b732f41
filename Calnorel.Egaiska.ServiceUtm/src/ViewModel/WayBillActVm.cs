/*
 * A waybill act: the waybill it belongs to, its date, a note and its positions.
 */
using System;
using System.Collections.Generic;

namespace Calnorel.Egaiska.ServiceUtm.ViewModel
{
    public class WayBillActVm
    {
        public int WayBillId { get; set; }
        public DateTime ActDate { get; set; }
        public string Note { get; set; }
        public ICollection<WayBillActPositionVm> Positions {
            // Reading Positions never returns null, because the first get creates and keeps an
            // empty list. Setting it to null brings back that lazy default.
            get => _positions ?? (_positions = new List<WayBillActPositionVm>());
            set => _positions = value;
        }

        private ICollection<WayBillActPositionVm> _positions;
    }
}
