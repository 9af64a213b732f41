/*
 * Line of a RestDocsHeader document. It holds product data, the quantity and the mark data for one
 * AlcCode, tied to a Company.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataService.Model
{
    public class RestDocsBody : Entity
    {
        /// <summary>
        /// This Guid Id hides the int Id inherited from Entity, so code that works through an
        /// Entity reference sees the int one.
        /// </summary>
        public Guid Id { get; set; }
        [ForeignKey("Company")]
        public int? Company_Id { get; set; }
        public CompanyInfo Company { get; set; }
        /// <summary>
        /// This is a plain int with no ForeignKey attribute or navigation property. Lines are
        /// matched to their header only by this value.
        /// </summary>
        public int RestDocsHeaderId { get; set; } // константный FK на RestDocsHeader
        public string AlcCode { get; set; }
        public string FullName { get; set; }
        public decimal Capacity { get; set; }
        public decimal Quantity { get; set; }
        public string InformBRegId { get; set; }
        public string InformARegId { get; set; }
        public string UnitOfMeasure { get; set; }
        /// <summary>
        /// The count is stored as a string, apart from the Marks text itself.
        /// </summary>
        public string MarksCount { get; set; }
        /// <summary>
        /// [MaxLength] without a number lets the column hold text of any length.
        /// </summary>
        [MaxLength]
        public string Marks { get; set; }
        public string ProductCode { get; set; }
        public string MarksRequestDate { get; set; }
        public decimal AlcVolume { get; set; }
        public string Barcode { get; set; }
        public decimal Price { get; set; }
        public string Error { get; set; }
    }
}
