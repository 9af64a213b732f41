using System;

namespace DataService.Model
{
    /// <summary>
    /// A numbered department of a company's shop; products may be assigned to one.
    /// </summary>
    public class Department : Entity
    {
        public int DepartmentNumber { get; set; }
        public string DepartmentName { get; set; }
        public int? CompanyId { get; set; }
        public CompanyInfo Company { get; set; }
        public DateTime? CreatedOnRecord { get; set; }
    }
}
