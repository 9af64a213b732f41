/*
 * Importer record in the Importers table with Name, Inn, Kpp and a nullable CreatedOnRecord
 * timestamp.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataService.Model
{
    [Table("Importers")]
    public class Importer : Entity
    {
        public string Name { get; set; }
        public string Inn { get; set; }
        public string Kpp { get; set; }
        public DateTime? CreatedOnRecord { get; set; }
    }
}
