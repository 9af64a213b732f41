/*
 * Producer record in the Producers table with Name, Inn, Kpp and a nullable CreatedOnRecord.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataService.Model
{
    [Table("Producers")]
    public class Producer : Entity
    {
        public string Name { get; set; }
        public string Inn { get; set; }
        public string Kpp { get; set; }
        public DateTime? CreatedOnRecord { get; set; }
    }
}
