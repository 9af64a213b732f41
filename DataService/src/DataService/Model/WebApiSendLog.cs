/*
 * Record of a send to a web API: document type, send date, JSON body, status and error text, tied
 * to a Company.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataService.Model
{
    public class WebApiSendLog : Entity
    {
        /// <summary>
        /// This Guid Id hides the int Id inherited from Entity.
        /// </summary>
        public Guid Id { get; set; }
        [ForeignKey("Company")]
        public int? Company_Id { get; set; }
        public CompanyInfo Company { get; set; }
        public string DocType { get; set; }
        public DateTime SendDate { get; set; }
        /// <summary>
        /// [MaxLength] without a number leaves the JSON body's length unbounded.
        /// </summary>
        [MaxLength]
        public string SendDataBodyJson { get; set; }
        public int StatusID { get; set; }
        public string ErrorMassage { get; set; }
        public string Comment { get; set; }
        public int ReferenceID { get; set; }
    }
}
