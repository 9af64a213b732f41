using System;

namespace Calnorel.Egaiska.ServiceUtm.ViewModel
{
    /// <summary>
    /// Мета данные чека
    /// </summary>
    public class SalesReceiptVm
    {
        /// <summary>
        /// ID в базе
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Номер чека на ККМ 
        /// </summary>
        public int SalesReceiptId { get; set; }

        /// <summary>
        /// Номер ККМ
        /// </summary>
        public string KKMNumber { get; set; }

        /// <summary>
        /// Номер смены
        /// </summary>
        public int ShiftNumber { get; set; }

        /// <summary>
        /// Дата и время создания чека
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// Информация о точке
        /// </summary>
        public CompanyInfoVm Company { get; set; }

        /// <summary>
        /// BonusCard holds the card as a string, not as a reference to BonusCardVm.
        /// </summary>
        public string BonusCard { get; set; }

        public decimal Amount { get; set; }

        /// <summary>
        /// Тип чека
        /// </summary>
        public TypeReceipt Type { get; set; }

        /// <summary>
        /// The flags record whether the receipt was sent, whether its QR code was printed and
        /// whether it was breached on the register.
        /// </summary>
        public bool IsSendEgais { get; set; }

        public bool IsPrintedQrCode { get; set; }

        public bool IsBreachedOnKkm { get; set; }
    }
}
