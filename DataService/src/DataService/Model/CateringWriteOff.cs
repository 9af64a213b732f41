namespace DataService.Model
{
    /// <summary>
    /// State of a company's piece-by-piece write-off: one row per company, its step, reason, items and flags.
    /// </summary>
    public class CateringWriteOff : Entity
    {
        public int Company_Id { get; set; }
        public WriteOffStatus Status { get; set; }
        public WriteOffReason WriteOffReason { get; set; }
        public string WriteOffItemsJson { get; set; }
        public string WriteOffNote { get; set; }
        public string Error { get; set; }
        public bool IsSuccess { get; set; }
        public bool AreShopRestsReceived { get; set; }
        public bool AreStockRestsReceived { get; set; }
        public bool IsWriteOffShopRequested { get; set; }
        public bool IsWriteOffRequested { get; set; }
        public bool IsTicketWriteOffReceived { get; set; }
        public bool IsTicketWriteOffShopReceived { get; set; }
    }
}
