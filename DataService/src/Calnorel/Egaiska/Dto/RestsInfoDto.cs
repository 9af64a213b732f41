using System;

namespace Calnorel.Egaiska.Dto
{
    /// <summary>
    /// Company details and date shown on the summary sheet of the rests and inventory reports.
    /// </summary>
    public class RestsInfoDto
    {
        public string CompanyName { get; set; }
        public string Inn { get; set; }
        public string Kpp { get; set; }
        public string FsrarId { get; set; }
        public string Address { get; set; }
        public DateTime CreatedOn { get; set; }
    }
}
