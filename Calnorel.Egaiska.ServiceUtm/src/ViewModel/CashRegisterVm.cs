namespace Calnorel.Egaiska.ServiceUtm.ViewModel
{
    /// <summary>
    /// Cash register with its counters and connection settings; the company fields are filled
    /// only in lists.
    /// </summary>
    public class CashRegisterVm
    {
        public int Id { get; set; }
        public string Number { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        public string CompanyAddress { get; set; }
        public string Inn { get; set; }
        public string Kpp { get; set; }
        public int CurrentCheque { get; set; }
        public int CurrentShift { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public int COMPort { get; set; }
        public int COMPortSpeed { get; set; }
        public bool Active54 { get; set; }
        public int AdminPassword { get; set; }
        public int KashierPassword { get; set; }
    }
}
