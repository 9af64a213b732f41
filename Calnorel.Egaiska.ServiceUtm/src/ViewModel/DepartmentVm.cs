/*
 * A numbered, named department, optionally tied to a company, with an optional creation time.
 */
using System;

namespace Calnorel.Egaiska.ServiceUtm.ViewModel
{
    public class DepartmentVm
    {
        public int Id { get; set; }
        public int DepartmentNumber { get; set; }
        public string DepartmentName { get; set; }
        public int? CompanyId { get; set; }
        public CompanyInfoVm Company { get; set; }
        public DateTime? CreatedOnRecord { get; set; }

    }
}
