using System;

namespace Calnorel.Egaiska.Dto
{
    /// <summary>
    /// Incoming invoice (waybill) with its act data and positions, as handed to the TORG-12 report.
    /// </summary>
    public class InvoiceDto
    {
        public int Id { get; set; }
        public string Number { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime ShippedOn { get; set; }
        public string Contractor { get; set; }
        public string ContractorAddress { get; set; }
        public string UnloadingPoint { get; set; }
        public InvoiceConfirmStatusDto ConfirmStatus { get; set; }
        public string Error { get; set; }
        public string ActNumber { get; set; }
        public DateTime ActCreatedOn { get; set; }
        public string ActNote { get; set; }
        public bool IsDiffAct { get; set; }
        public PositionDto[] Positions { get; set; }
    }
}
