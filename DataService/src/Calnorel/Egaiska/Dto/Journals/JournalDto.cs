using System.Collections.Generic;

namespace Calnorel.Egaiska.Dto.Journals
{
    /// <summary>
    /// Retail sales journal of one company: header data and the sold entries, for the journal report.
    /// </summary>
    public class JournalDto
    {
        public string CompanyName { get; set; }
        public string Inn { get; set; }
        public string Kpp { get; set; }
        public string Address { get; set; }
        public List<IJournalDto> JournalEntries { get; set; }
    }
}
