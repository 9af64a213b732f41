using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataService.Model
{
    /// <summary>
    /// Links a scanned mark to its alcohol code for one company.
    /// </summary>
    public class MarkAlcoList : Entity
    {
        public Guid Id { get; set; } // поле уникального id
        public CompanyInfo Company { get; set; } // владелец записи по базе. Компания
        [ForeignKey("Company")]
        public int? Company_Id { get; set; }
        public string Mark { get; set; } // марка алкогольной продукции для сичтывания товаров
        public string AlcCode { get; set; } // код алкогольной продукции
        /// <summary>
        /// Set for each record; not nullable, so it always holds a value.
        /// </summary>
        public DateTime InitDate { get; set; } // last upd команий
    }
}
