/*
 * Request data for a catering write-off: reason code, note, company, and the items to write off.
 */
using System.Collections.Generic;

namespace Calnorel.Egaiska.ServiceUtm.ViewModel
{
    public class CateringWriteOffInfoVm
    {
        public int WriteOffReason { get; set; }
        public string WriteOffNote { get; set; }
        public int CompanyId { get; set; }
        public IEnumerable<CateringWriteOffItemVm> Items { get; set; }
    }
}
