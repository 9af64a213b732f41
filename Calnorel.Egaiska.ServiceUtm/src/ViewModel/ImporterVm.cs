/*
 * Importer record as handed to the client: id, name, INN and KPP, and an optional time the record
 * was created.
 */
using System;

namespace Calnorel.Egaiska.ServiceUtm.ViewModel
{
    /// <summary>
    /// Importer handbook entry.
    /// </summary>
    public class ImporterVm
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Inn { get; set; }
        public string Kpp { get; set; }
        public DateTime? CreatedOnRecord { get; set; }
    }
}
