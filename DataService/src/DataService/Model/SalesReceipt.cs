namespace DataService.Model
{
    using System;

    /// <summary>
    /// Sales receipt from a till, with flags for sending to the tracking system, the QR code print
    /// and till problems.
    /// </summary>
    public class SalesReceipt : Entity
    {
        /// <summary>
        /// The till's own receipt code, apart from the Id key.
        /// </summary>
        public int SalesReceiptId { get; set; }    // Код чека внутреннего
        public string KKMNumber { get; set; }    // Заводской номер кассы
        public int ShiftNumber { get; set; }    // Номер смены
        public DateTime Date { get; set; }    // Дата продажи чека
        public CompanyInfo Company { get; set; }    // Компания владелец чека
        public string BonusCard { get; set; }    // Номер дисконтной карты
        public decimal Amount { get; set; }    // Сумма чека
        public string Type { get; set; }    // Наименование операции в чеке
        public bool IsSendEgais { get; set; }    // Отправлен ли чек в ЕГАИС
        public bool IsPrintedQrCode { get; set; }    // Напечатан ли qr код
        public bool IsBreachedOnKkm { get; set; }    // Проблемы с ККМ
    }
}
