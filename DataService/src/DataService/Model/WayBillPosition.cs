using System.Collections.Generic;

namespace DataService.Model
{
    /// <summary>
    /// Not an entity; one line of a waybill, held only in WayBill.Positions.
    /// </summary>
    public class WayBillPosition
    {
        public string PackId { get; set; } // Идентификатор номенклатуры

        public decimal Quantity { get; set; } // Количество товара

        public decimal Price { get; set; } // Цена

        public string Party { get; set; } // Идентификатор партии

        public string Identity { get; set; } // Идентификатор позиции документа

        public string InformARegId { get; set; } // Идентификатор справки А

        public string InformBRegId { get; set; } // Идентификатор справки B

        public string InformBClOutRegId { get; set; }

        public string Name { get; set; } // Наименование

        public string ShortName { get; set; } // Краткое наименование

        public string AlcCode { get; set; } // Код алкогольной продукции

        public decimal AlcVolume  { get; set; } // Объемная доля спирта

        public string ProductVCode { get; set; } // Код вида продукции

        /// <summary>
        /// Kept as text in the X.XXX form, not as a number.
        /// </summary>
        public string Capacity { get; set; } // Емкость в формате  X.XXX

        public string InnProducer { get; set; } // ИНН Производителя

        public string KppProducer { get; set; } // КПП Производителя

        public string ProducerName { get; set; } // Наименование производителя

        public string ProducerAddress { get; set; } // Полный адрес производителя

        public string ImporterName { get; set; } // Наименование импортера

        public string InnImporter { get; set; } // ИНН импортера

        public string KppImporter { get; set; } // КПП импортера

        public IList<string> Marks { get; set; } //Массив строк акцизных марок

        public string BottlingDate { get; set; } // Дата розлива
    }
}
