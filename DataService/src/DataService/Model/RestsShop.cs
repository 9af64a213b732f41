/*
 * Shop rests row per AlcCode for a Company, with product name, capacity, quantity, unit,
 * ProductVCode, volume, barcode and price.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataService.Model
{
    public class RestsShop : Entity
    {
        /// <summary>
        /// This Guid Id hides Entity's int Id whenever the object is used through its own type.
        /// </summary>
        public Guid Id { get; set; }
        [ForeignKey("Company")]
        public int? Company_Id { get; set; }
        public CompanyInfo Company { get; set; }
        public string AlcCode { get; set; }
        public string FullName { get; set; }
        public decimal Capacity { get; set; }
        public decimal Quantity { get; set; }
        public string UnitOfMeasure { get; set; }
        public string ProductVCode { get; set; }
        public decimal AlcVolume { get; set; }
        public string Barcode { get; set; }
        public decimal Price { get; set; }
    }
}
