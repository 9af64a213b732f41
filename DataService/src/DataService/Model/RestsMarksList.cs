/*
 * Stores one Mark string per row, tied to an Inform2RegId and a Company, with the date the marks
 * were requested.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataService.Model
{
    public class RestsMarksList : Entity
    {
        /// <summary>
        /// This Guid Id hides the int Id inherited from Entity.
        /// </summary>
        public Guid Id { get; set; } // поле уникального id
        [ForeignKey("Company")]
        public int? Company_Id { get; set; }
        public CompanyInfo Company { get; set; } // владелец записи по базе. Компания
        public string Inform2RegId { get; set; }
        public string Mark { get; set; }
        public DateTime MarksRequestDate { get; set; }
    }
}
