using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataService.Model
{
    /// <summary>
    /// One inventory run per row; the flags below record which steps have been done and which
    /// options were picked.
    /// </summary>
    public class Inventory : Entity
    {
        /// <summary>
        /// The attribute names the scalar key below, so the nullable Company_Id holds the link and
        /// an inventory can exist without a company.
        /// </summary>
        [ForeignKey("Company_Id")]
        public CompanyInfo Company { get; set; }
        public int? Company_Id { get; set; }
        public InventoryStatus Status { get; set; }

        //Включить в расчет неалкогольку
        public bool IgnoreAlco { get; set; }
        //Включить в расчет пиво
        public bool IgnoreBeer { get; set; }
        //Исключить акцизные марки
        public bool ExcludeChargeOns { get; set; }
        //Не диалоговый ТТН
        public bool ConfirmDocs { get; set; }
        //Запросили остаток из 1С
        public bool AreStockRestsReceived { get; set; }
        //Запросили остаток из кассы
        public bool AreShopRestsReceived { get; set; }
        //Списание акцизной марки подтверждено пользователем
        public bool IsChargeOnConfirmed { get; set; }
        //Перемещения в магазин подтверждено пользователем
        public bool IsTransferToShopConfirmed { get; set; }
        //Была ли инвентаризация выполнена успешно
        public bool IsSuccess { get; set; }
        //Дата окончания инвентаризации
        public DateTime? FinishedOn { get; set; }
        //Текст ошибки, если произошла
        public string ErrorMessage { get; set; }
        //ECX Документ перемещения (создаеться после инвентаризации)
        [ForeignKey("TransferToShop_Id")]
        public virtual Document TransferToShop { get; set; }
        /// <summary>
        /// Each document link below is nullable because the documents are produced only as the run
        /// goes on.
        /// </summary>
        public int? TransferToShop_Id { get; set; }
        //Возврат акцизных авток (создается после инвентариазации)
        [ForeignKey("ChargeOnShop_Id")]
        public virtual Document ChargeOnShop { get; set; }
        public int? ChargeOnShop_Id { get; set; }
        //Возврат списания акцизных авток (создается после инвентариазации)
        [ForeignKey("WriteOffShop_Id")]
        public virtual Document WriteOffShop { get; set; }
        public int? WriteOffShop_Id { get; set; }
        //Остатки склада: ТТН (типа 1), остатки
        [ForeignKey("StockRests_Id")]
        public virtual Document StockRests { get; set; }
        public int? StockRests_Id { get; set; }
        //Остатки магазина: ТТН (типа 2), остатки
        [ForeignKey("ShopRests_Id")]
        public virtual Document ShopRests { get; set; }
        public int? ShopRests_Id { get; set; }
        //Причина списания
        public int WriteOffReason { get; set; }
        //Текст примечания списания
        public string WriteOffNote { get; set; }
        //Причина уценки
        public int ChargeOnReason { get; set; }
        //Текст примечания об уценки
        public string ChargeOnNote { get; set; }
        //Запрошенны остатки по ШК/МРЦ
        public bool RestsRequestPending { get; set; }
    }
}
