/*
 * A log record with time, company, level as a string, method name and message text.
 */
using System;

namespace Calnorel.Egaiska.ServiceUtm.ViewModel
{
    public class LogVm
    {
        public int Id { get; set; }
        public DateTime CreatedOn { get; set; }
        public CompanyInfoVm Company { get; set; }
        public string LevelOfLogging { get; set; }
        public string FullNameMethod { get; set; }
        public string TextLog { get; set; }
    }
}
