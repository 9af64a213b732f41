/*
 * Store rests row per AlcCode for a Company. It has the same product fields as RestDocsBody,
 * except that Marks is a sequence of strings instead of one text column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataService.Model
{
    public class RestsStore : Entity
    {
        /// <summary>
        /// This Guid Id hides the int Id inherited from Entity.
        /// </summary>
        public Guid Id { get; set; } // поле уникального id
        [ForeignKey("Company")]
        public int? Company_Id { get; set; }
        public CompanyInfo Company { get; set; } // владелец записи по базе. Компания
        public string AlcCode { get; set; }
        public string FullName { get; set; }
        public decimal Capacity { get; set; }
        public decimal Quantity { get; set; }
        public string InformBRegId { get; set; }
        /// <summary>
        /// Marks is held as an IEnumerable of strings, while RestDocsBody keeps its marks as one
        /// string. Copying between the two needs a conversion.
        /// </summary>
        public IEnumerable<string> Marks { get; set; }
        public string InformARegId { get; set; }
        public string UnitOfMeasure { get; set; }
        public string MarksCount { get; set; }
        public string ProductCode { get; set; }
        public string MarksRequestDate { get; set; }
        public decimal AlcVolume { get; set; }
        public string Barcode { get; set; }
        public decimal Price { get; set; }
    }
}
