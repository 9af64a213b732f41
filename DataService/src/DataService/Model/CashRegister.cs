namespace DataService.Model
{
    /// <summary>
    /// A fiscal register of a company with its current shift and cheque numbers and connection settings.
    /// </summary>
    public class CashRegister : Entity
    {
        public string Number { get; set; }
        public int CurrentCheque { get; set; }
        public int CurrentShift { get; set; }
        public CompanyInfo Company { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public int COMPort { get; set; }
        public int COMPortSpeed { get; set; }
        public bool Active54 { get; set; }
        public int AdminPassword { get; set; }
        public int KashierPassword { get; set; }
    }
}
