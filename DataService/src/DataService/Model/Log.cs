/*
 * Log row in the Logs table holding a level, the full method name and the text, tied to a Company
 * and a CreatedOn time.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataService.Model
{
    [Table("Logs")]
    public class Log : Entity
    {
        public DateTime CreatedOn { get; set; }
        public CompanyInfo Company { get; set; }
        public string LevelOfLogging { get; set; }
        public string FullNameMethod { get; set; }
        public string TextLog { get; set; }
    }
}
