/*
 * Header of a rests document for a Company, with its number, creation time, and status and type
 * codes stored as ints.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataService.Model
{
    public class RestDocsHeader : Entity
    {
        /// <summary>
        /// Like the line entities, it declares a Guid Id that hides Entity's int Id.
        /// </summary>
        public Guid Id { get; set; }
        public int DocId { get; set; } // RestBCode v1 - 2, RestBCode v2 - 4
        [ForeignKey("Company")]
        public int? Company_Id { get; set; }
        public CompanyInfo Company { get; set; }
        public string Number { get; set; }
        public DateTime CreatedOn { get; set; }
        public int Status { get; set; }
        public int DocType { get; set; }
        public string WriteOffReason { get; set; }
        public string Comment { get; set; }
    }
}
